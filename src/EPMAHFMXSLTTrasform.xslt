<?xml version="1.0" encoding="utf-8"?>
<!-- Writes the ADS import file from an EPMA application export: the Dimensions and
     DimensionAssociations sections, then the Members, Hierarchies and Alias PropertyArray of each
     dimension. Like the code for Master applications, a top-level member named like its dimension is
     left out, and members under it are filed under #root. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="text"/>
  <xsl:param name="dimensionPrefix"/>
  <xsl:key name="member" match="Member" use="concat(ancestor::Dimension/@name, ';', @name)"/>

  <xsl:template match="/">
    <xsl:text>!FILE_FORMAT=ADS&#10;!VERSION=1.0&#10;&#10;!Section=Dimensions&#10;'Name;DimensionClass&#10;</xsl:text>
    <xsl:for-each select="Application/Dimension">
      <xsl:value-of select="concat($dimensionPrefix, @name, ';', DimensionClass, '&#10;')"/>
    </xsl:for-each>
    <xsl:text>&#10;!Section=DimensionAssociations&#10;'BaseDimension;Property;TargetDimension&#10;</xsl:text>
    <xsl:for-each select="Application/Dimension/DimensionAssociations/DimensionAssociation">
      <xsl:value-of select="concat($dimensionPrefix, ../../@name, ';', Property, ';', $dimensionPrefix, TargetDimension, '&#10;')"/>
    </xsl:for-each>
    <xsl:text>&#10;</xsl:text>
    <xsl:for-each select="Application/Dimension">
      <xsl:variable name="dimension" select="@name"/>
      <xsl:variable name="members" select=".//Member[not(../@name = $dimension and @name = $dimension)]"/>
      <xsl:value-of select="concat('!Members=', $dimensionPrefix, $dimension, '&#10;')"/>
      <xsl:text>'Name;Description&#10;</xsl:text>
      <xsl:for-each select="$members[generate-id() = generate-id(key('member', concat($dimension, ';', @name))[not(../@name = $dimension and @name = $dimension)][1])]">
        <xsl:value-of select="concat(@name, ';', Description, '&#10;')"/>
      </xsl:for-each>
      <xsl:value-of select="concat('&#10;!Hierarchies=', $dimensionPrefix, $dimension, '&#10;')"/>
      <xsl:text>'Parent;Child&#10;</xsl:text>
      <xsl:for-each select="$members">
        <xsl:choose>
          <xsl:when test="../@name = $dimension">#root</xsl:when>
          <xsl:otherwise><xsl:value-of select="../@name"/></xsl:otherwise>
        </xsl:choose>
        <xsl:value-of select="concat(';', @name, '&#10;')"/>
      </xsl:for-each>
      <xsl:text>&#10;</xsl:text>
      <xsl:if test=".//Member/Alias[@name != '' and . != '']">
        <xsl:value-of select="concat('!PropertyArray=', $dimensionPrefix, $dimension, '&#10;')"/>
        <xsl:text>'Property;Name;Key;Value&#10;</xsl:text>
        <xsl:for-each select=".//Member/Alias[@name != '' and . != '']">
          <xsl:value-of select="concat('Alias;', ../@name, ';', @name, ';', ., '&#10;')"/>
        </xsl:for-each>
        <xsl:text>&#10;</xsl:text>
      </xsl:if>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
