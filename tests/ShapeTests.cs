/*
 * Tests the TransformUtilities helpers that the stylesheet calls for VML shapes: offset length and
 * angle, corner radius, and path data. It then runs a whole conversion on a flat package holding a
 * rounded rectangle with a shadow and a custom shape. Lengths come out in pixels at 4/3 per point.
 */
using System.Linq;
using System.Xml.Linq;
using Valnenia.WordToXamlLibrary;
using Xunit;

public class ShapeTests
{
    /// <summary>
    /// Both the WPF and the Silverlight output put their elements in this presentation namespace.
    /// </summary>
    static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
    readonly TransformUtilities utilities = new TransformUtilities();

    [Theory]
    [InlineData("30pt,40pt", 66.667)]
    [InlineData("600,800", 66.667)]
    [InlineData("3pt", 5.657)]
    public void GetLengthReadsPointsAndTwips(string offset, double length)
    {
        // In the first case, 30pt,40pt gives 50pt, which is 66.667px. The second case reads
        // 600,800 as twips: that gives 1000 twips, which is 50pt and so the same length. A lone
        // "3pt" fits 3pt on both axes: √18 ≈ 4.243pt × 4/3 ≈ 5.657.
        Assert.Equal(length, utilities.GetLength(offset), 3);
    }

    [Theory]
    [InlineData("2pt,2pt", 315)]
    [InlineData("-2pt,2pt", 225)]
    [InlineData("-2pt,-2pt", 135)]
    [InlineData("2pt,-2pt", 45)]
    public void GetAngleCoversEveryQuadrant(string offset, double angle)
    {
        // Each expected angle is 360 minus the atan2 angle of (x, y), taken modulo 360. For
        // example, (2,2) has an atan2 angle of 45°, which gives 315.
        Assert.Equal(angle, utilities.GetAngle(offset), 6);
    }

    [Theory]
    [InlineData("32768f", "100pt", "50pt", 33.333)]
    [InlineData("20%", "100pt", "50pt", 13.333)]
    [InlineData("0.2", "2000", "1000", 13.333)]
    public void CornerRadiusScalesTheShorterSide(string arcSize, string width, string height, double radius)
    {
        // The radius is a fraction times the shorter side, converted to pixels. Here 32768f is
        // read as 32768/65536 = 0.5, and 0.5 × 50pt = 25pt = 33.333px. Likewise 20% of 50pt is
        // 10pt, which is 13.333px. A unitless 1000 is read as twips, which is 50pt.
        Assert.Equal(radius, double.Parse(utilities.CornerRadius(arcSize, width, height), System.Globalization.CultureInfo.InvariantCulture), 3);
    }

    [Theory]
    [InlineData("m0,0l100,0,100,100,0,100xe", "M 0,0 L 100,0 100,100 0,100 z")]
    [InlineData("m0,0l10,10qx20,20e", "M 0,0 L 10,10 ")]
    public void GetPathDataKeepsMoveLineAndClose(string path, string data)
    {
        // The qx segment is dropped, and the trailing space from the line segment is kept.
        Assert.Equal(data, utilities.GetPathData(path));
    }

    [Fact]
    public void ShapesBecomeBordersAndPaths()
    {
        string package =
            "<pkg:package xmlns:pkg='http://schemas.microsoft.com/office/2006/xmlPackage'><pkg:part pkg:name='/word/document.xml'><pkg:xmlData>" +
            "<w:document xmlns:w='http://schemas.openxmlformats.org/wordprocessingml/2006/main' xmlns:v='urn:schemas-microsoft-com:vml'><w:body><w:p>" +
            "<w:r><w:pict><v:roundrect style='width:100pt;height:50pt' arcsize='20%' fillcolor='#4f81bd [3204]' strokecolor='#243f60'>" +
            "<v:shadow on='t' color='#4e6128'/></v:roundrect></w:pict></w:r>" +
            "<w:r><w:pict><v:shapetype id='square' path='m0,0l100,0,100,100,0,100xe'/><v:shape type='#square' style='width:75pt;height:75pt' fillcolor='red'/></w:pict></w:r>" +
            "</w:p></w:body></w:document></pkg:xmlData></pkg:part></pkg:package>";
        var options = new FlowDocumentOptions { DropShadowNoise = 0.5 };

        // The test passes a plain object for imaging because the package has no pictures to place.
        XElement paragraph = XElement.Parse(new FlowDocumentCreator(options).ConvertToXaml(package, new object(), true)).Element(X + "Paragraph");

        XElement[] shapes = paragraph.Elements(X + "InlineUIContainer").Select(c => c.Elements().Single()).ToArray();
        XElement border = shapes[0];
        // The bracketed part of the fill colour is dropped. A 100pt × 50pt shape gives 133.333px ×
        // 66.667px, and 20% of the 50pt side gives a 13.333px radius.
        Assert.Equal(new[] { "133.333", "66.667", "13.333", "#4f81bd", "#243f60" },
            new[] { "Width", "Height", "CornerRadius", "Background", "BorderBrush" }.Select(a => Round(border.Attribute(a).Value)));
        XElement shadow = border.Element(X + "Border.BitmapEffect").Element(X + "DropShadowBitmapEffect");
        // A shadow with no offset gives a depth and direction that fit 2pt,2pt: √8pt × 4/3 ≈
        // 3.771, with a direction of 315. Noise comes from the DropShadowNoise option.
        Assert.Equal(new[] { "3.771", "315", "0.1", "0.5", "#4e6128" },
            new[] { "ShadowDepth", "Direction", "Softness", "Noise", "Color" }.Select(a => Round(shadow.Attribute(a).Value)));
        XElement path = shapes[1];
        // The shape takes its path from the shapetype named by its type attribute. A 75pt width
        // gives 100px.
        Assert.Equal(new[] { "M 0,0 L 100,0 100,100 0,100 z", "Fill", "100", "red" },
            new[] { "Data", "Stretch", "Width", "Fill" }.Select(a => path.Attribute(a).Value));

        XElement silverlight = XElement.Parse(new FlowDocumentCreator(options).ConvertToXaml(package, new object(), false));
        // The Silverlight shadow keeps only depth, direction and colour; it has no Softness or
        // Noise.
        Assert.Equal(new[] { "ShadowDepth", "Direction", "Color" },
            silverlight.Descendants(X + "DropShadowEffect").Single().Attributes().Select(a => a.Name.LocalName));
    }

    /// <summary>
    /// Rounds numeric attribute values to three places in the invariant culture, so that float
    /// noise cannot fail a match. Values that are not numbers, such as colours, pass through
    /// unchanged.
    /// </summary>
    static string Round(string value) =>
        double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double number)
            ? System.Math.Round(number, 3).ToString(System.Globalization.CultureInfo.InvariantCulture) : value;
}
