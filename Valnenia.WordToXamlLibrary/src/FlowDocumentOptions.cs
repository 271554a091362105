/*
 * A plain settings holder of drop-shadow, paragraph, hyphenation, column-width and page-padding
 * values, each freely readable and writable with no checks.
 */
namespace Valnenia.WordToXamlLibrary
{
    public class FlowDocumentOptions
    {
        public FlowDocumentOptions()
        {
            // Softness is the only member given a starting value; the rest stay zero, false or
            // null until set.
            DropShadowSoftness = .1;
        }

        public double DropShadowSoftness { get; set; }

        public double DropShadowNoise { get; set; }

        public bool IsOptimalParagraphEnabled { get; set; }

        public bool IsHyphenationEnabled { get; set; }

        public bool IsColumnWidthFlexible { get; set; }

        public double ColumnWidth { get; set; }

        public string ColumnWidthUnits { get; set; }

        public bool AutoColumnWidth { get; set; }

        public double PagePadding { get; set; }

        public string PagePaddingUnits { get; set; }

        public bool AutoPagePadding { get; set; }

        public bool IsWPF { get; set; }
    }
}
