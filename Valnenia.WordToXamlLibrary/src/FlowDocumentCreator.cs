using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Forms;
using System.Windows.Markup;
using System.Xml;
using System.Xml.Xsl;

namespace Valnenia.WordToXamlLibrary
{
    /// <summary>
    /// Turns a Word document into XAML, saved to a file or shown in a preview window.
    /// </summary>
    public class FlowDocumentCreator
    {
        private FlowDocumentOptions options;

        public FlowDocumentCreator(FlowDocumentOptions options)
        {
            this.options = options;
        }

        /// <summary>
        /// Asks where to save the XAML; the pictures are written beside it.
        /// </summary>
        public void Create(Microsoft.Office.Interop.Word.Document document)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "XAML files (*.xaml)|*.xaml";
                dialog.FileName = Path.ChangeExtension(document.Name, ".xaml");
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    Imaging imaging = new Imaging(Path.GetDirectoryName(dialog.FileName));
                    File.WriteAllText(dialog.FileName, ConvertToXaml(document.WordOpenXML, imaging, options.IsWPF));
                }
            }
        }

        /// <summary>
        /// Shows the document in WPF form, whatever the options say, since a WPF window can't show
        /// Silverlight markup. The pictures go into the document's resources.
        /// </summary>
        public void ShowFlowDocument(string wordOpenXml)
        {
            ResourceDictionary resources = new ResourceDictionary();
            FlowDocument document = (FlowDocument)XamlReader.Parse(ConvertToXaml(wordOpenXml, new Imaging(resources), true));
            document.Resources = resources;
            Show(document);
        }

        public static void ShowXaml(string xaml)
        {
            Show(XamlReader.Parse(xaml));
        }

        private static void Show(object content)
        {
            PreviewDocument preview = new PreviewDocument();
            preview.Content = content;
            preview.ShowDialog();
        }

        /// <summary>
        /// Runs the embedded stylesheets on the package that WordOpenXML gives. The imaging object
        /// places the pictures; each option is a stylesheet parameter.
        /// </summary>
        internal string ConvertToXaml(string wordOpenXml, object imaging, bool isWPF)
        {
            XslCompiledTransform transform = new XslCompiledTransform();
            transform.Load("WordToXaml.xslt", XsltSettings.Default, new ResourceStreamResolver());

            XsltArgumentList arguments = new XsltArgumentList();
            arguments.AddExtensionObject("urn:TransformUtilities", new TransformUtilities());
            arguments.AddExtensionObject("urn:Imaging", imaging);
            foreach (PropertyInfo option in typeof(FlowDocumentOptions).GetProperties())
            {
                arguments.AddParam(option.Name, string.Empty, option.GetValue(options, null) ?? string.Empty);
            }
            arguments.RemoveParam("IsWPF", string.Empty);
            arguments.AddParam("IsWPF", string.Empty, isWPF);

            using (XmlReader reader = XmlReader.Create(new StringReader(wordOpenXml)))
            using (StringWriter writer = new StringWriter())
            {
                transform.Transform(reader, arguments, writer);
                return writer.ToString();
            }
        }
    }
}
