// Stand-in for Word's object model (Microsoft.Office.Interop.Word): the application's active
// document, and the document's file name and flat Open XML package.
using System.IO;
using DocumentFormat.OpenXml.Packaging;

namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        public Document ActiveDocument { get; set; }
    }

    public class Document
    {
        public Document(string path)
        {
            FullName = Path.GetFullPath(path);
            using (WordprocessingDocument package = WordprocessingDocument.Open(FullName, false))
            {
                WordOpenXML = package.ToFlatOpcString();
            }
        }

        public string FullName { get; }

        public string Name => Path.GetFileName(FullName);

        public string WordOpenXML { get; }
    }
}
