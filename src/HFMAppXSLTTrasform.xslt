<?xml version="1.0" encoding="utf-8"?>
<!-- A Consolidation application's metadata comes in the metadata XML format. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:import href="HFMXMLToFlatFile.xslt"/>
</xsl:stylesheet>
