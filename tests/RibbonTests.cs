/*
 * Checks the ribbon against the shared Settings object: each test starts from the defaults, builds
 * a Ribbon, and drives it through the stub's Perform methods as a user would. The last test closes
 * one ribbon and reloads the stored settings before building a second, to prove that the values
 * were actually saved.
 */
using WordFlowDocumentCreator;
using WordFlowDocumentCreator.Properties;
using Xunit;

public class RibbonTests
{
    public RibbonTests()
    {
        // xUnit builds a new instance of the class for each test, so this Reset runs before every
        // case. Without it, values that one test sets on the static Default would leak into the
        // next.
        Settings.Default.Reset();
    }

    [Fact]
    public void ShowsTheOptionsFromTheSettings()
    {
        Settings.Default.IsWPF = false;
        Settings.Default.PagePadding = "12";
        Settings.Default.PagePaddingUnits = "in";
        Settings.Default.AutoColumnWidth = false;
        Settings.Default.ColumnWidthUnits = "pt";

        Ribbon ribbon = new Ribbon();

        Assert.False(ribbon.WPFButton.Checked);
        Assert.True(ribbon.SilverlightButton.Checked);
        Assert.Equal("12", ribbon.PagePadding.Text);
        // The stored code "in" shows as the label "inches", and "pt" shows as "points".
        Assert.Equal("inches", ribbon.PagePaddingUnits.SelectedItem.Label);
        Assert.Equal("points", ribbon.ColumnWidthUnits.SelectedItem.Label);
        // With AutoColumnWidth false, the width field is not disabled.
        Assert.True(ribbon.ColumnWidth.Enabled);
    }

    [Fact]
    public void WpfAndSilverlightActAsARadioPair()
    {
        Ribbon ribbon = new Ribbon();

        // IsWPF defaults to True, so this click turns Silverlight on, and WPF off with it.
        ribbon.SilverlightButton.PerformClick();
        Assert.False(ribbon.WPFButton.Checked);
        ribbon.WPFButton.PerformClick();
        Assert.True(ribbon.WPFButton.Checked);
        Assert.False(ribbon.SilverlightButton.Checked);
    }

    [Fact]
    public void ABadOrMissingNumberGivesBackTheLastGoodValue()
    {
        Ribbon ribbon = new Ribbon();

        // Entering "abc" falls back to the default "20". Entering "" after "7" gives back "7", so
        // the fallback is the last good value, not the default. Null on ColumnWidth gives its
        // default "300".
        ribbon.PagePadding.PerformTextChanged("abc");
        Assert.Equal("20", ribbon.PagePadding.Text);
        ribbon.PagePadding.PerformTextChanged("7");
        ribbon.PagePadding.PerformTextChanged("");
        Assert.Equal("7", ribbon.PagePadding.Text);
        ribbon.ColumnWidth.PerformTextChanged(null);
        Assert.Equal("300", ribbon.ColumnWidth.Text);
    }

    [Fact]
    public void AutomaticOptionsDisableTheirFields()
    {
        Ribbon ribbon = new Ribbon();

        ribbon.AutoPagePadding.PerformClick();
        Assert.False(ribbon.PagePadding.Enabled);
        Assert.False(ribbon.PagePaddingUnits.Enabled);
        // AutoColumnWidth starts True, so this click turns it off, and both column fields end up
        // enabled.
        ribbon.AutomaticWidthColumns.PerformClick();
        Assert.True(ribbon.ColumnWidth.Enabled);
        Assert.True(ribbon.ColumnWidthUnits.Enabled);
    }

    [Fact]
    public void ClosingKeepsEveryOptionForTheNextStart()
    {
        Ribbon ribbon = new Ribbon();
        ribbon.SilverlightButton.PerformClick();
        ribbon.AutoPagePadding.PerformClick();
        ribbon.AutomaticWidthColumns.PerformClick();
        ribbon.FlexibleWidthColumns.PerformClick();
        ribbon.AutoHyphenation.PerformClick();
        ribbon.OptimalParagraph.PerformClick();
        ribbon.PagePadding.PerformTextChanged("5");
        ribbon.ColumnWidth.PerformTextChanged("2.5");
        // Going by the asserts below, Items[1] is labelled "inches" and Items[2] is labelled "cm".
        ribbon.PagePaddingUnits.SelectedItem = ribbon.PagePaddingUnits.Items[1];
        ribbon.ColumnWidthUnits.SelectedItem = ribbon.ColumnWidthUnits.Items[2];
        ribbon.PerformClose();
        // Reload throws away the values held in memory and reads them back from the store. The new
        // ribbon therefore sees only what PerformClose saved.
        Settings.Default.Reload();

        Ribbon next = new Ribbon();

        Assert.True(next.SilverlightButton.Checked);
        Assert.False(next.WPFButton.Checked);
        Assert.True(next.AutoPagePadding.Checked);
        // Both column toggles start checked, so the single clicks above leave them unchecked.
        Assert.False(next.AutomaticWidthColumns.Checked);
        Assert.False(next.FlexibleWidthColumns.Checked);
        Assert.True(next.AutoHyphenation.Checked);
        Assert.True(next.OptimalParagraph.Checked);
        Assert.Equal("5", next.PagePadding.Text);
        Assert.Equal("2.5", next.ColumnWidth.Text);
        Assert.Equal("inches", next.PagePaddingUnits.SelectedItem.Label);
        Assert.Equal("cm", next.ColumnWidthUnits.SelectedItem.Label);
    }
}
