<?xml version="1.0" encoding="utf-8"?>
<!-- A Planning application's export comes in the same format as a Consolidation application's. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:import href="EPMAHFMXSLTTrasform.xslt"/>
</xsl:stylesheet>
