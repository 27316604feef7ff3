<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" />
  <xsl:template match="/Comments">
    <div class="Blog_Comments">
      <xsl:for-each select="Comment">
        <div class="Blog_Comment">
          <h4><xsl:value-of select="Title" /></h4>
          <div class="Blog_CommentInfo"><xsl:value-of select="@Date" /><xsl:text> </xsl:text><xsl:value-of select="@Time" />, <xsl:value-of select="@CreatedBy" /></div>
          <p><xsl:value-of select="Text" /></p>
        </div>
      </xsl:for-each>
    </div>
  </xsl:template>
</xsl:stylesheet>
