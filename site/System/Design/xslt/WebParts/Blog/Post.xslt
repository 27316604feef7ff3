<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" />
  <xsl:template match="/Post">
    <div class="Blog_Post">
      <h2><xsl:value-of select="Title" /></h2>
      <div class="Blog_PostInfo"><xsl:value-of select="@Date" /><xsl:text> </xsl:text><xsl:value-of select="@Time" />, <xsl:value-of select="@CreatedBy" />, comments: <xsl:value-of select="@Comments" /></div>
      <div class="Blog_PostText"><xsl:value-of select="Text" disable-output-escaping="yes" /></div>
    </div>
  </xsl:template>
</xsl:stylesheet>
