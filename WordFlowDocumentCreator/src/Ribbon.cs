/*
 * Adds a Word ribbon tab that gathers options for turning the active document into a XAML flow
 * document. The constructor sets the controls from saved user settings, and the two TextChanged
 * handlers keep the last valid numeric values in the shared m_options. SetOptions copies every
 * control into m_options, and it runs before each FlowDocumentCreator is built for saving or
 * previewing. Ribbon_Close writes the control state back to the settings with the same
 * label-to-code mappings, so the next session starts where this one ended.
 */
using System;
using System.Linq;
using Microsoft.Office.Tools.Ribbon;
using System.Diagnostics;
using System.Windows.Forms;
using System.Globalization;
using Valnenia.WordToXamlLibrary;

namespace WordFlowDocumentCreator
{
  public partial class Ribbon
  {
    public Ribbon()
    {
      InitializeComponent();

      // Initialize XAML user interface
      if (Properties.Settings.Default.IsWPF)
      {
        // The settings pick which of the WPF and Silverlight toggles starts pressed, so exactly
        // one of them is checked after construction.
        WPFButton.Checked = true;
        SilverlightButton.Checked = false;
      }
      else
      {
        WPFButton.Checked = false;
        SilverlightButton.Checked = true;
      }

      // The manual value and its units can only be edited while the matching automatic option is
      // unchecked, and the click handlers keep this rule as the boxes change.
      PagePadding.Enabled = PagePaddingUnits.Enabled = !AutoPagePadding.Checked;
      ColumnWidthUnits.Enabled = ColumnWidth.Enabled = !AutomaticWidthColumns.Checked;
      // Settings store short unit codes, but drop-down items are matched by label. An unknown code
      // falls back to "pixels". The drop-down must hold an item with that label, or First throws.
      string unitLabel = "pixels";
      switch (Properties.Settings.Default.PagePaddingUnits)
      {
        case "in": unitLabel = "inches"; break;
        case "px": unitLabel = "pixels"; break;
      }
      var unitItem = from unit in PagePaddingUnits.Items where unit.Label == unitLabel select unit;
      PagePaddingUnits.SelectedItem = unitItem.First();

      unitLabel = "pixels";
      switch (Properties.Settings.Default.ColumnWidthUnits)
      {
        case "in": unitLabel = "inches"; break;
        case "px": unitLabel = "pixels"; break;
        case "cm": unitLabel = "cm"; break;
        case "pt": unitLabel = "points"; break;
      }
      unitItem = from unit in ColumnWidthUnits.Items where unit.Label == unitLabel select unit;
      ColumnWidthUnits.SelectedItem = unitItem.First();

      // Parses the values from the settings, so that bad text typed later reverts to them.
      PagePadding_TextChanged(PagePadding, null);
      ColumnWidth_TextChanged(ColumnWidth, null);
    }

    private void SaveAsFlowDocument(object sender, RibbonControlEventArgs e)
    {
      SetOptions();
      // SetOptions must run first, so the creator sees the current control state and not values
      // left over from an earlier call.
      FlowDocumentCreator creator = new FlowDocumentCreator(m_options);
      creator.Create(Globals.ThisAddIn.Application.ActiveDocument);
    }

    /// <summary>
    /// Shared by the TextChanged handlers, SetOptions and both creator calls. It holds the last
    /// numbers that parsed.
    /// </summary>
    private FlowDocumentOptions m_options = new FlowDocumentOptions();

    private void PagePadding_TextChanged(object sender, RibbonControlEventArgs e)
    {
      try
      {
        // Parsing uses the current culture, so "1,5" reads as 1.5 where the comma is the decimal
        // mark. If PagePadding is 20 and the user types "abc", FormatException is caught and the
        // box goes back to "20".
        m_options.PagePadding = double.Parse(PagePadding.Text, CultureInfo.CurrentCulture);
      }
      catch (ArgumentNullException ex)
      {
        Trace.WriteLine(ex);
        PagePadding.Text = m_options.PagePadding.ToString(CultureInfo.CurrentCulture);
      }
      catch (FormatException ex)
      {
        Trace.WriteLine(ex);
        PagePadding.Text = m_options.PagePadding.ToString(CultureInfo.CurrentCulture);
      }
      catch (OverflowException ex)
      {
        Trace.WriteLine(ex);
        PagePadding.Text = m_options.PagePadding.ToString(CultureInfo.CurrentCulture);
      }
    }

    private void ColumnWidth_TextChanged(object sender, RibbonControlEventArgs e)
    {
      try
      {
        // Same parse-or-revert rule as PagePadding_TextChanged, applied to the column width.
        m_options.ColumnWidth = double.Parse(ColumnWidth.Text, CultureInfo.CurrentCulture);
      }
      catch (ArgumentNullException ex)
      {
        Trace.WriteLine(ex);
        ColumnWidth.Text = m_options.ColumnWidth.ToString(CultureInfo.CurrentCulture);
      }
      catch (FormatException ex)
      {
        Trace.WriteLine(ex);
        ColumnWidth.Text = m_options.ColumnWidth.ToString(CultureInfo.CurrentCulture);
      }
      catch (OverflowException ex)
      {
        Trace.WriteLine(ex);
        ColumnWidth.Text = m_options.ColumnWidth.ToString(CultureInfo.CurrentCulture);
      }
    }

    private void AutomaticWidthColumns_Click(object sender, RibbonControlEventArgs e)
    {
      ColumnWidthUnits.Enabled = ColumnWidth.Enabled = !AutomaticWidthColumns.Checked;
    }

    private void Preview_Click(object sender, RibbonControlEventArgs e)
    {
      string xaml;

      Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
      // Preview hands the creator the document's WordOpenXML string, while saving passes the
      // document object itself.
      xaml = Globals.ThisAddIn.Application.ActiveDocument.WordOpenXML;
      SetOptions();

      FlowDocumentCreator creator = new FlowDocumentCreator(m_options);
      creator.ShowFlowDocument(xaml);
    }

    private void Ribbon_Close(object sender, EventArgs e)
    {
      // Save settings

      Properties.Settings.Default.AutoColumnWidth = AutomaticWidthColumns.Checked;
      Properties.Settings.Default.AutoPagePadding = AutoPagePadding.Checked;
      Properties.Settings.Default.ColumnWidth = ColumnWidth.Text;
      // This reverses the mapping in the constructor. A label not listed here leaves the stored
      // unit code unchanged.
      switch (ColumnWidthUnits.SelectedItem.Label)
      {
        case "pixels": Properties.Settings.Default.ColumnWidthUnits = "px"; break;
        case "inches": Properties.Settings.Default.ColumnWidthUnits = "in"; break;
        case "points": Properties.Settings.Default.ColumnWidthUnits = "pt"; break;
        case "cm": Properties.Settings.Default.ColumnWidthUnits = "cm"; break;
      }
      Properties.Settings.Default.IsColumnWidthFlexible = FlexibleWidthColumns.Checked;
      Properties.Settings.Default.IsHyphenationEnabled = AutoHyphenation.Checked;
      Properties.Settings.Default.IsOptimalParagraphEnabled = OptimalParagraph.Checked;
      Properties.Settings.Default.IsWPF = WPFButton.Checked;
      Properties.Settings.Default.PagePadding = PagePadding.Text;
      switch (PagePaddingUnits.SelectedItem.Label)
      {
        case "pixels": Properties.Settings.Default.PagePaddingUnits = "px"; break;
        case "inches": Properties.Settings.Default.PagePaddingUnits = "in"; break;
      }

      // Without Save, the values set above would last only for this session.
      Properties.Settings.Default.Save();
    }

    private void AutoPagePadding_Click(object sender, RibbonControlEventArgs e)
    {
      PagePadding.Enabled = PagePaddingUnits.Enabled = !AutoPagePadding.Checked;
    }

    private void SetOptions()
    {
      m_options.IsWPF = WPFButton.Checked;
      m_options.AutoColumnWidth = AutomaticWidthColumns.Checked;
      // Width and units are read only when automatic width is off. Otherwise m_options keeps
      // whatever column width it last held.
      if (ColumnWidthUnits.Enabled)
      {
        m_options.ColumnWidth = double.Parse(ColumnWidth.Text, CultureInfo.CurrentCulture);
        switch (ColumnWidthUnits.SelectedItem.Label)
        {
          case "pixels":
            m_options.ColumnWidthUnits = "px";
            break;

          case "inches":
            m_options.ColumnWidthUnits = "in";
            break;

          case "cm":
            m_options.ColumnWidthUnits = "cm";
            break;

          case "points":
            m_options.ColumnWidthUnits = "pt";
            break;
        }
      }
      m_options.IsColumnWidthFlexible = FlexibleWidthColumns.Checked;
      m_options.IsHyphenationEnabled = AutoHyphenation.Checked;
      m_options.IsOptimalParagraphEnabled = OptimalParagraph.Checked;
      m_options.AutoPagePadding = AutoPagePadding.Checked;
      // Page padding is parsed even when AutoPagePadding is checked, so m_options always carries a
      // number.
      m_options.PagePadding = double.Parse(PagePadding.Text, CultureInfo.CurrentCulture);
      switch (PagePaddingUnits.SelectedItem.Label)
      {
        case "pixels":
          m_options.PagePaddingUnits = "px";
          break;

        case "inches":
          m_options.PagePaddingUnits = "in";
          break;
      }
    }

    private void About_Click(object sender, RibbonControlEventArgs e)
    {
      // The about resource is passed straight to the static ShowXaml, with no options involved.
      FlowDocumentCreator.ShowXaml(Properties.Resources.about);
    }

    private void SilverlightButton_Click(object sender, RibbonControlEventArgs e)
    {
      // Clearing the other toggle keeps WPF and Silverlight mutually exclusive.
      WPFButton.Checked = false;
    }

    private void WPFButton_Click(object sender, RibbonControlEventArgs e)
    {
      SilverlightButton.Checked = false;
    }
  }
}
