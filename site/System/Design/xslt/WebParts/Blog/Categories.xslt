<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" />
  <xsl:template match="/Categories">
    <ul class="Blog_Categories">
      <xsl:for-each select="Category">
        <li><a href="{@Url}" title="{Description}"><xsl:value-of select="Title" /></a></li>
      </xsl:for-each>
    </ul>
  </xsl:template>
</xsl:stylesheet>
