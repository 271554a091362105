/*
 * Runs whole conversions through ConvertToXaml on small flat packages and checks the resulting
 * XAML. The checks cover how options become FlowDocument attributes, the Silverlight RichTextBox
 * root, how paragraph and run formatting map, text escaping, and how pictures are sent to the
 * imaging extension object. PictureRecorder stands in for imaging, so a test can see every call
 * the stylesheet makes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Valnenia.WordToXamlLibrary;
using Xunit;

public class TransformTests
{
    static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";

    /// <summary>
    /// Takes Imaging's place, which needs WPF: records the pictures and names them as given.
    /// </summary>
    public class PictureRecorder
    {
        /// <summary>
        /// Each entry records one call, in the order the stylesheet made it.
        /// </summary>
        public List<string> Calls = new List<string>();
        /// <summary>
        /// Returning the file name makes it the Image Source.
        /// </summary>
        public string SaveImage(string fileName, string base64) { Calls.Add("save " + fileName + " " + base64); return fileName; }
        /// <summary>
        /// The test below expects only two images, so the empty name returned here leaves the
        /// linked picture out of the output.
        /// </summary>
        public string CopyImage(string fileName) { Calls.Add("copy " + fileName); return string.Empty; }
    }

    /// <summary>
    /// A flat package as Word's WordOpenXML gives it, holding the body, its relationships and
    /// one media part.
    /// </summary>
    static string Package(string body, string relationships = "") =>
        "<pkg:package xmlns:pkg='http://schemas.microsoft.com/office/2006/xmlPackage'>" +
        "<pkg:part pkg:name='/word/document.xml'><pkg:xmlData><w:document" +
        " xmlns:w='http://schemas.openxmlformats.org/wordprocessingml/2006/main'" +
        " xmlns:r='http://schemas.openxmlformats.org/officeDocument/2006/relationships'" +
        " xmlns:wp='http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing'" +
        " xmlns:a='http://schemas.openxmlformats.org/drawingml/2006/main'" +
        " xmlns:v='urn:schemas-microsoft-com:vml'><w:body>" + body + "</w:body></w:document></pkg:xmlData></pkg:part>" +
        "<pkg:part pkg:name='/word/_rels/document.xml.rels'><pkg:xmlData>" +
        "<Relationships xmlns='http://schemas.openxmlformats.org/package/2006/relationships'>" + relationships +
        "</Relationships></pkg:xmlData></pkg:part>" +
        "<pkg:part pkg:name='/word/media/image1.png'><pkg:binaryData>AAEC</pkg:binaryData></pkg:part></pkg:package>";

    /// <summary>
    /// When no imaging object is given, a fresh recorder is used. isWPF defaults to true, which
    /// gives a FlowDocument root.
    /// </summary>
    static XElement Convert(string package, FlowDocumentOptions options, bool isWPF = true, object imaging = null) =>
        XElement.Parse(new FlowDocumentCreator(options).ConvertToXaml(package, imaging ?? new PictureRecorder(), isWPF));

    [Fact]
    public void TheOptionsGoOnTheFlowDocument()
    {
        // ColumnWidth and PagePadding are numbers here; the stylesheet joins each one to its unit,
        // so 2.5 and "cm" become "2.5cm".
        var options = new FlowDocumentOptions { IsOptimalParagraphEnabled = true, IsColumnWidthFlexible = true, ColumnWidth = 2.5, ColumnWidthUnits = "cm", PagePadding = 300, PagePaddingUnits = "px" };
        XElement document = Convert(Package("<w:p/>"), options);

        Assert.Equal(X + "FlowDocument", document.Name);
        Assert.Equal("true", document.Attribute("IsOptimalParagraphEnabled").Value);
        // An option left at false is still written, in lowercase.
        Assert.Equal("false", document.Attribute("IsHyphenationEnabled").Value);
        Assert.Equal("true", document.Attribute("IsColumnWidthFlexible").Value);
        Assert.Equal("2.5cm", document.Attribute("ColumnWidth").Value);
        Assert.Equal("300px", document.Attribute("PagePadding").Value);

        // Turning on the automatic flags drops the width and padding attributes, even though their
        // values are still set.
        options.AutoColumnWidth = options.AutoPagePadding = true;
        document = Convert(Package("<w:p/>"), options);
        Assert.Null(document.Attribute("ColumnWidth"));
        Assert.Null(document.Attribute("PagePadding"));
    }

    [Fact]
    public void SilverlightGetsAReadOnlyRichTextBox()
    {
        // IsOptimalParagraphEnabled is true here, yet it must not appear on the Silverlight root.
        XElement box = Convert(Package("<w:p/>"), new FlowDocumentOptions { IsOptimalParagraphEnabled = true }, false);

        Assert.Equal(X + "RichTextBox", box.Name);
        Assert.Equal("True", box.Attribute("IsReadOnly").Value);
        Assert.Null(box.Attribute("IsOptimalParagraphEnabled"));
        Assert.Single(box.Elements(X + "Paragraph"));
    }

    [Fact]
    public void ParagraphsAndRunsKeepTheirFormatting()
    {
        // The cell's run turns bold off and sets the colour to auto, so neither property adds an
        // attribute.
        XElement document = Convert(Package(
            "<w:p><w:pPr><w:jc w:val='both'/></w:pPr><w:r><w:rPr><w:b/><w:i/><w:u w:val='single'/><w:sz w:val='24'/><w:color w:val='FF0000'/></w:rPr>" +
            "<w:t>one</w:t><w:br/><w:t>two</w:t></w:r></w:p>" +
            "<w:tbl><w:tr><w:tc><w:p><w:r><w:rPr><w:b w:val='0'/><w:color w:val='auto'/></w:rPr><w:t>cell</w:t></w:r></w:p></w:tc></w:tr></w:tbl>"), new FlowDocumentOptions());

        XElement[] paragraphs = document.Elements(X + "Paragraph").ToArray();
        // The w:jc value "both" maps to Justify.
        Assert.Equal("Justify", paragraphs[0].Attribute("TextAlignment").Value);
        // The w:br splits the run into two Runs with a LineBreak between them.
        Assert.Equal(new[] { "Run", "LineBreak", "Run" }, paragraphs[0].Elements().Select(e => e.Name.LocalName));
        XElement run = paragraphs[0].Element(X + "Run");
        Assert.Equal("one", run.Attribute("Text").Value);
        Assert.Equal("Bold", run.Attribute("FontWeight").Value);
        Assert.Equal("Italic", run.Attribute("FontStyle").Value);
        Assert.Equal("Underline", run.Attribute("TextDecorations").Value);
        // w:sz is in half-points, so 24 gives 12pt.
        Assert.Equal("12pt", run.Attribute("FontSize").Value);
        Assert.Equal("#FF0000", run.Attribute("Foreground").Value);
        // The table's paragraph comes out as the second top-level Paragraph.
        XElement cell = paragraphs[1].Element(X + "Run");
        Assert.Equal(new[] { "Text" }, cell.Attributes().Select(a => a.Name.LocalName));
    }

    [Fact]
    public void ABraceInTheTextIsEscaped()
    {
        XElement document = Convert(Package("<w:p><w:r><w:t>{x}</w:t></w:r></w:p>"), new FlowDocumentOptions());

        // The "{}" prefix stops the XAML parser from reading the braces as a markup extension.
        Assert.Equal("{}{x}", document.Element(X + "Paragraph").Element(X + "Run").Attribute("Text").Value);
    }

    [Fact]
    public void PicturesGoThroughImaging()
    {
        // EMUs are 9525 to a pixel at 96 dpi, so 952500 gives 100px and 476250 gives 50px.
        const string Extent = "<wp:extent cx='952500' cy='476250'/>";
        var pictures = new PictureRecorder();
        XElement document = Convert(Package(
            "<w:p><w:r><w:drawing><wp:inline>" + Extent + "<a:blip r:embed='rId1'/></wp:inline></w:drawing></w:r>" +
            "<w:r><w:drawing><wp:inline>" + Extent + "<a:blip r:link='rId2'/></wp:inline></w:drawing></w:r>" +
            "<w:r><w:pict><v:shape style='width:75pt;height:30pt'><v:imagedata r:id='rId3'/></v:shape></w:pict></w:r></w:p>",
            "<Relationship Id='rId1' Target='media/image1.png'/>" +
            "<Relationship Id='rId2' Target='file:///pictures/linked.png' TargetMode='External'/>" +
            "<Relationship Id='rId3' Target='/word/media/image1.png'/>"), new FlowDocumentOptions(), true, pictures);

        // The embedded relationship target is found as the /word/media part, and its binary data
        // is passed on as given. The external link goes to CopyImage. The VML target loses its
        // leading slash.
        Assert.Equal(new[] { "save media/image1.png AAEC", "copy file:///pictures/linked.png", "save word/media/image1.png AAEC" }, pictures.Calls);
        XElement[] images = document.Descendants(X + "InlineUIContainer").Select(c => c.Element(X + "Image")).ToArray();
        Assert.Equal(2, images.Length);
        Assert.Equal(new[] { "media/image1.png", "100", "50" }, new[] { "Source", "Width", "Height" }.Select(a => images[0].Attribute(a).Value));
        // The VML picture is 75pt × 30pt, which is 100px × 40px.
        Assert.Equal(new[] { "word/media/image1.png", "100", "40" }, new[] { "Source", "Width", "Height" }.Select(a => images[1].Attribute(a).Value));
    }
}
