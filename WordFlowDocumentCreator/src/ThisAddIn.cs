namespace WordFlowDocumentCreator
{
    /// <summary>
    /// The add-in itself: the host creates it at start and hands it Word's Application.
    /// </summary>
    public partial class ThisAddIn
    {
        internal Microsoft.Office.Interop.Word.Application Application;

        public ThisAddIn(Microsoft.Office.Interop.Word.Application application)
        {
            Application = application;
            Globals.ThisAddIn = this;
        }
    }

    internal sealed partial class Globals
    {
        internal static ThisAddIn ThisAddIn { get; set; }
    }
}
