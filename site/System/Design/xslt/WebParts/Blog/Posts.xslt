<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" />
  <xsl:template match="/Posts">
    <div class="Blog_Posts">
      <xsl:for-each select="Post">
        <div class="Blog_Post">
          <h3><a href="{@Url}"><xsl:value-of select="Title" /></a></h3>
          <div class="Blog_PostInfo"><xsl:value-of select="@Date" /><xsl:text> </xsl:text><xsl:value-of select="@Time" />, <xsl:value-of select="@CreatedBy" />, comments: <xsl:value-of select="@Comments" /></div>
          <p><xsl:value-of select="Description" /></p>
        </div>
      </xsl:for-each>
    </div>
  </xsl:template>
</xsl:stylesheet>
