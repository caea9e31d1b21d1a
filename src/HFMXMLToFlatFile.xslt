<?xml version="1.0" encoding="utf-8"?>
<!-- Writes the ADS import file from the metadata XML: the Dimensions section, then the Members and
     Hierarchies of each dimension. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="text"/>
  <xsl:param name="dimensionPrefix"/>
  <xsl:param name="useSecurityClass"/>
  <xsl:param name="useYear"/>
  <xsl:param name="usePeriod"/>
  <xsl:param name="useView"/>

  <xsl:template match="/">
    <xsl:text>!FILE_FORMAT=ADS&#10;!VERSION=1.0&#10;&#10;!Section=Dimensions&#10;'Name;DimensionClass;DimensionAlias;customDimensionId&#10;</xsl:text>
    <xsl:for-each select="Metadata/Dimension">
      <xsl:value-of select="concat($dimensionPrefix, @name, ';', @class, ';', @alias, ';', @customDimensionId, '&#10;')"/>
    </xsl:for-each>
    <xsl:if test="$useYear = 'true'">
      <xsl:value-of select="concat($dimensionPrefix, 'Year;Year;Year;&#10;')"/>
    </xsl:if>
    <xsl:if test="$usePeriod = 'true'">
      <xsl:value-of select="concat($dimensionPrefix, 'Period;Period;Period;&#10;')"/>
    </xsl:if>
    <xsl:if test="$useView = 'true'">
      <xsl:value-of select="concat($dimensionPrefix, 'View;View;View;&#10;')"/>
    </xsl:if>
    <xsl:if test="$useSecurityClass = 'true'">
      <xsl:value-of select="concat($dimensionPrefix, 'SecurityClass;SecurityClass;SecurityClass;&#10;')"/>
    </xsl:if>
    <xsl:text>&#10;</xsl:text>
    <xsl:for-each select="Metadata/Dimension">
      <xsl:value-of select="concat('!Members=', $dimensionPrefix, @name, '&#10;')"/>
      <xsl:text>'Name;Description&#10;</xsl:text>
      <xsl:for-each select="Member">
        <xsl:value-of select="concat(@name, ';', @description, '&#10;')"/>
      </xsl:for-each>
      <xsl:text>&#10;</xsl:text>
      <xsl:value-of select="concat('!Hierarchies=', $dimensionPrefix, @name, '&#10;')"/>
      <xsl:text>'Parent;Child&#10;</xsl:text>
      <xsl:for-each select="Node">
        <xsl:value-of select="concat(@parent, ';', @child, '&#10;')"/>
      </xsl:for-each>
      <xsl:text>&#10;</xsl:text>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
