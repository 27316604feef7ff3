<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" />
  <xsl:template match="/Archives">
    <ul class="Blog_Archives">
      <xsl:for-each select="Archive">
        <li><a href="{@Url}"><xsl:value-of select="@MonthName" /><xsl:text> </xsl:text><xsl:value-of select="@Year" /></a></li>
      </xsl:for-each>
    </ul>
  </xsl:template>
</xsl:stylesheet>
