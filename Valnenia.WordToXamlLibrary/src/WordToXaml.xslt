<?xml version="1.0" encoding="utf-8"?>
<!-- Turns the flat Open XML package of a Word document into a WPF FlowDocument or a Silverlight
     RichTextBox. TransformUtilities and Imaging come in as extension objects, the options as
     parameters. -->
<xsl:stylesheet version="1.0"
    xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation"
    xmlns:pkg="http://schemas.microsoft.com/office/2006/xmlPackage"
    xmlns:rel="http://schemas.openxmlformats.org/package/2006/relationships"
    xmlns:w="http://schemas.openxmlformats.org/wordprocessingml/2006/main"
    xmlns:r="http://schemas.openxmlformats.org/officeDocument/2006/relationships"
    xmlns:wp="http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing"
    xmlns:a="http://schemas.openxmlformats.org/drawingml/2006/main"
    xmlns:mc="http://schemas.openxmlformats.org/markup-compatibility/2006"
    xmlns:v="urn:schemas-microsoft-com:vml"
    xmlns:utils="urn:TransformUtilities"
    xmlns:imaging="urn:Imaging"
    exclude-result-prefixes="pkg rel w r wp a mc v utils imaging">

  <xsl:include href="Shapes.xslt"/>
  <xsl:output method="xml" indent="yes" omit-xml-declaration="yes"/>

  <xsl:param name="IsWPF" select="true()"/>
  <xsl:param name="IsOptimalParagraphEnabled" select="false()"/>
  <xsl:param name="IsHyphenationEnabled" select="false()"/>
  <xsl:param name="IsColumnWidthFlexible" select="false()"/>
  <xsl:param name="ColumnWidth" select="0"/>
  <xsl:param name="ColumnWidthUnits" select="'px'"/>
  <xsl:param name="AutoColumnWidth" select="true()"/>
  <xsl:param name="PagePadding" select="0"/>
  <xsl:param name="PagePaddingUnits" select="'px'"/>
  <xsl:param name="AutoPagePadding" select="true()"/>
  <xsl:param name="DropShadowSoftness" select="0.1"/>
  <xsl:param name="DropShadowNoise" select="0"/>

  <xsl:variable name="package" select="/pkg:package"/>
  <xsl:variable name="relationships" select="$package/pkg:part[@pkg:name = '/word/_rels/document.xml.rels']/pkg:xmlData/rel:Relationships/rel:Relationship"/>

  <xsl:template match="/">
    <xsl:variable name="body" select="$package/pkg:part[@pkg:name = '/word/document.xml']/pkg:xmlData/w:document/w:body"/>
    <xsl:choose>
      <xsl:when test="$IsWPF">
        <FlowDocument IsOptimalParagraphEnabled="{$IsOptimalParagraphEnabled}" IsHyphenationEnabled="{$IsHyphenationEnabled}" IsColumnWidthFlexible="{$IsColumnWidthFlexible}">
          <xsl:if test="not($AutoColumnWidth)">
            <xsl:attribute name="ColumnWidth"><xsl:value-of select="concat($ColumnWidth, $ColumnWidthUnits)"/></xsl:attribute>
          </xsl:if>
          <xsl:if test="not($AutoPagePadding)">
            <xsl:attribute name="PagePadding"><xsl:value-of select="concat($PagePadding, $PagePaddingUnits)"/></xsl:attribute>
          </xsl:if>
          <xsl:apply-templates select="$body"/>
        </FlowDocument>
      </xsl:when>
      <xsl:otherwise>
        <RichTextBox IsReadOnly="True">
          <xsl:apply-templates select="$body"/>
        </RichTextBox>
      </xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <!-- Other markup is passed through for the paragraphs and runs in it (tables, hyperlinks),
       but no stray text is copied; Word's newer shapes fall back to their VML. -->
  <xsl:template match="text() | mc:Choice | w:txbxContent"/>

  <xsl:template match="w:p">
    <xsl:variable name="jc" select="w:pPr/w:jc/@w:val"/>
    <Paragraph>
      <xsl:if test="$jc = 'center' or $jc = 'right' or $jc = 'both'">
        <xsl:attribute name="TextAlignment">
          <xsl:choose>
            <xsl:when test="$jc = 'center'">Center</xsl:when>
            <xsl:when test="$jc = 'right'">Right</xsl:when>
            <xsl:otherwise>Justify</xsl:otherwise>
          </xsl:choose>
        </xsl:attribute>
      </xsl:if>
      <xsl:apply-templates/>
    </Paragraph>
  </xsl:template>

  <xsl:template match="w:t">
    <xsl:variable name="format" select="../w:rPr"/>
    <Run Text="{utils:CleanXaml(string(.))}">
      <xsl:if test="$format/w:b[not(@w:val = '0' or @w:val = 'false')]">
        <xsl:attribute name="FontWeight">Bold</xsl:attribute>
      </xsl:if>
      <xsl:if test="$format/w:i[not(@w:val = '0' or @w:val = 'false')]">
        <xsl:attribute name="FontStyle">Italic</xsl:attribute>
      </xsl:if>
      <xsl:if test="$format/w:u[@w:val != 'none']">
        <xsl:attribute name="TextDecorations">Underline</xsl:attribute>
      </xsl:if>
      <xsl:if test="$format/w:sz">
        <!-- Silverlight reads no units: its size is in pixels, 96 to the inch. -->
        <xsl:attribute name="FontSize">
          <xsl:choose>
            <xsl:when test="$IsWPF"><xsl:value-of select="concat($format/w:sz/@w:val div 2, 'pt')"/></xsl:when>
            <xsl:otherwise><xsl:value-of select="$format/w:sz/@w:val * 2 div 3"/></xsl:otherwise>
          </xsl:choose>
        </xsl:attribute>
      </xsl:if>
      <xsl:if test="$format/w:color[@w:val != 'auto']">
        <xsl:attribute name="Foreground"><xsl:value-of select="concat('#', $format/w:color/@w:val)"/></xsl:attribute>
      </xsl:if>
    </Run>
  </xsl:template>

  <xsl:template match="w:br">
    <LineBreak/>
  </xsl:template>

  <!-- A picture in DrawingML, sized from its extent in EMU. -->
  <xsl:template match="a:blip">
    <xsl:call-template name="Image">
      <xsl:with-param name="id" select="@r:embed | @r:link[not(../@r:embed)]"/>
      <xsl:with-param name="width" select="ancestor::*/wp:extent/@cx div 9525"/>
      <xsl:with-param name="height" select="ancestor::*/wp:extent/@cy div 9525"/>
    </xsl:call-template>
  </xsl:template>

  <!-- A picture in VML, sized from its shape's style. -->
  <xsl:template match="v:imagedata">
    <xsl:call-template name="Image">
      <xsl:with-param name="id" select="@r:id"/>
      <xsl:with-param name="width">
        <xsl:call-template name="Length"><xsl:with-param name="name" select="'width'"/><xsl:with-param name="style" select="../@style"/></xsl:call-template>
      </xsl:with-param>
      <xsl:with-param name="height">
        <xsl:call-template name="Length"><xsl:with-param name="name" select="'height'"/><xsl:with-param name="style" select="../@style"/></xsl:call-template>
      </xsl:with-param>
    </xsl:call-template>
  </xsl:template>

  <!-- An embedded picture is saved from its media part, a linked one copied from its file. -->
  <xsl:template name="Image">
    <xsl:param name="id"/>
    <xsl:param name="width"/>
    <xsl:param name="height"/>
    <xsl:variable name="relationship" select="$relationships[@Id = $id]"/>
    <xsl:variable name="target" select="string($relationship/@Target)"/>
    <xsl:variable name="source">
      <xsl:choose>
        <xsl:when test="$relationship/@TargetMode = 'External'">
          <xsl:value-of select="imaging:CopyImage($target)"/>
        </xsl:when>
        <xsl:otherwise>
          <xsl:variable name="part" select="$package/pkg:part[@pkg:name = $target or @pkg:name = concat('/word/', $target)]"/>
          <xsl:value-of select="imaging:SaveImage(substring($target, 1 + starts-with($target, '/')), string($part/pkg:binaryData))"/>
        </xsl:otherwise>
      </xsl:choose>
    </xsl:variable>
    <xsl:if test="$source != ''">
      <InlineUIContainer>
        <Image Source="{$source}" Width="{$width}" Height="{$height}"/>
      </InlineUIContainer>
    </xsl:if>
  </xsl:template>
</xsl:stylesheet>
