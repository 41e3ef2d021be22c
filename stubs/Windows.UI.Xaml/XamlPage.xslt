<!-- Stand-in for UWP's XAML compiler: writes a page's named elements and its InitializeComponent in C#. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:x="http://schemas.microsoft.com/winfx/2006/xaml">
  <xsl:output method="text"/>
  <xsl:template match="/*">
    <xsl:value-of select="concat('namespace ', substring-before(@x:Class, '.'), ' { partial class ', substring-after(@x:Class, '.'), ' {&#10;')"/>
    <xsl:for-each select="//*[@x:Name]">
      <xsl:value-of select="concat('Windows.UI.Xaml.Controls.', local-name(), ' ', @x:Name, ';&#10;')"/>
    </xsl:for-each>
    <xsl:text>void InitializeComponent() {&#10;</xsl:text>
    <xsl:for-each select="//*[@x:Name]">
      <xsl:value-of select="concat(@x:Name, ' = new Windows.UI.Xaml.Controls.', local-name(), ' { Name = &quot;', @x:Name, '&quot;')"/>
      <xsl:for-each select="@Text|@Content">
        <xsl:value-of select="concat(', ', name(), ' = &quot;', ., '&quot;')"/>
      </xsl:for-each>
      <xsl:value-of select="concat(' };&#10;Elements.Add(', @x:Name, ');&#10;')"/>
      <xsl:if test="@Click">
        <xsl:value-of select="concat(@x:Name, '.Click += ', @Click, ';&#10;')"/>
      </xsl:if>
    </xsl:for-each>
    <xsl:text>} } }&#10;</xsl:text>
  </xsl:template>
</xsl:stylesheet>
