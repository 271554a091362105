<?xml version="1.0" encoding="utf-8"?>
<!-- Word's VML shapes (w:pict): rectangles become Borders and free-form shapes Paths, each in an
     InlineUIContainer where its run stood. Included by WordToXaml.xslt. -->
<xsl:stylesheet version="1.0"
    xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation"
    xmlns:v="urn:schemas-microsoft-com:vml"
    xmlns:utils="urn:TransformUtilities"
    exclude-result-prefixes="v utils">

  <xsl:key name="shapetypes" match="v:shapetype" use="concat('#', @id)"/>

  <xsl:template match="v:roundrect | v:rect">
    <InlineUIContainer>
      <Border BorderThickness="1">
        <xsl:if test="self::v:roundrect">
          <!-- VML's arcsize is 0.2 where the shape gives none. -->
          <xsl:variable name="arcsize"><xsl:value-of select="@arcsize"/><xsl:if test="not(@arcsize)">0.2</xsl:if></xsl:variable>
          <xsl:variable name="style" select="concat(';', @style, ';')"/>
          <xsl:attribute name="CornerRadius">
            <xsl:value-of select="utils:CornerRadius(string($arcsize), substring-before(substring-after($style, ';width:'), ';'), substring-before(substring-after($style, ';height:'), ';'))"/>
          </xsl:attribute>
        </xsl:if>
        <xsl:call-template name="Appearance">
          <xsl:with-param name="element" select="'Border'"/>
          <xsl:with-param name="fill" select="'Background'"/>
          <xsl:with-param name="stroke" select="'BorderBrush'"/>
        </xsl:call-template>
      </Border>
    </InlineUIContainer>
  </xsl:template>

  <!-- A shape with a path of its own, or of the shapetype that it names; a picture's shape is
       left to its v:imagedata. -->
  <xsl:template match="v:shape[not(v:imagedata)][@path or key('shapetypes', @type)/@path]">
    <InlineUIContainer>
      <Path Data="{utils:GetPathData(string(@path | key('shapetypes', @type[not(../@path)])/@path))}" Stretch="Fill">
        <xsl:call-template name="Appearance">
          <xsl:with-param name="element" select="'Path'"/>
          <xsl:with-param name="fill" select="'Fill'"/>
          <xsl:with-param name="stroke" select="'Stroke'"/>
        </xsl:call-template>
      </Path>
    </InlineUIContainer>
  </xsl:template>

  <!-- Size, fill and stroke of a shape; Word writes a color as "#4f81bd [3204]". -->
  <xsl:template name="Appearance">
    <xsl:param name="element"/>
    <xsl:param name="fill"/>
    <xsl:param name="stroke"/>
    <xsl:attribute name="Width">
      <xsl:call-template name="Length"><xsl:with-param name="name" select="'width'"/></xsl:call-template>
    </xsl:attribute>
    <xsl:attribute name="Height">
      <xsl:call-template name="Length"><xsl:with-param name="name" select="'height'"/></xsl:call-template>
    </xsl:attribute>
    <xsl:if test="@fillcolor">
      <xsl:attribute name="{$fill}"><xsl:value-of select="substring-before(concat(@fillcolor, ' '), ' ')"/></xsl:attribute>
    </xsl:if>
    <xsl:if test="@strokecolor">
      <xsl:attribute name="{$stroke}"><xsl:value-of select="substring-before(concat(@strokecolor, ' '), ' ')"/></xsl:attribute>
    </xsl:if>
    <xsl:apply-templates select="v:shadow[@on = 't']">
      <xsl:with-param name="element" select="$element"/>
    </xsl:apply-templates>
  </xsl:template>

  <!-- VML's shadow is gray and 2pt,2pt away where the shape doesn't say. -->
  <xsl:template match="v:shadow">
    <xsl:param name="element"/>
    <xsl:variable name="offset"><xsl:value-of select="@offset"/><xsl:if test="not(@offset)">2pt,2pt</xsl:if></xsl:variable>
    <xsl:variable name="color"><xsl:value-of select="substring-before(concat(@color, ' '), ' ')"/><xsl:if test="not(@color)">#808080</xsl:if></xsl:variable>
    <xsl:choose>
      <xsl:when test="$IsWPF">
        <xsl:element name="{$element}.BitmapEffect">
          <DropShadowBitmapEffect ShadowDepth="{utils:GetLength(string($offset))}" Direction="{utils:GetAngle(string($offset))}" Softness="{$DropShadowSoftness}" Noise="{$DropShadowNoise}" Color="{$color}"/>
        </xsl:element>
      </xsl:when>
      <xsl:otherwise>
        <xsl:element name="{$element}.Effect">
          <DropShadowEffect ShadowDepth="{utils:GetLength(string($offset))}" Direction="{utils:GetAngle(string($offset))}" Color="{$color}"/>
        </xsl:element>
      </xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <!-- A length from a style such as "width:100pt;height:50pt", in pixels. -->
  <xsl:template name="Length">
    <xsl:param name="name"/>
    <xsl:param name="style" select="@style"/>
    <xsl:variable name="value" select="substring-before(substring-after(concat(';', $style, ';'), concat(';', $name, ':')), ';')"/>
    <xsl:choose>
      <xsl:when test="contains($value, 'pt')"><xsl:value-of select="substring-before($value, 'pt') * 96 div 72"/></xsl:when>
      <xsl:otherwise><xsl:value-of select="$value"/></xsl:otherwise>
    </xsl:choose>
  </xsl:template>
</xsl:stylesheet>
