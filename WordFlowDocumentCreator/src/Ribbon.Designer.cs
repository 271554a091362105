namespace WordFlowDocumentCreator
{
    partial class Ribbon : Microsoft.Office.Tools.Ribbon.OfficeRibbon
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        internal Microsoft.Office.Tools.Ribbon.RibbonTab XamlTab;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup OptionsGroup;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton FlowDocument;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox OptimalParagraph;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox AutoHyphenation;
        internal Microsoft.Office.Tools.Ribbon.RibbonEditBox PagePadding;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup ColumnWidthGroup;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox FlexibleWidthColumns;
        internal Microsoft.Office.Tools.Ribbon.RibbonEditBox ColumnWidth;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup PreviewGroup;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Preview;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton About;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton FileSaveAsFlowDocument;
        internal Microsoft.Office.Tools.Ribbon.RibbonDropDown PagePaddingUnits;
        internal Microsoft.Office.Tools.Ribbon.RibbonDropDown ColumnWidthUnits;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox AutomaticWidthColumns;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox AutoPagePadding;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup XamlType;
        internal Microsoft.Office.Tools.Ribbon.RibbonToggleButton WPFButton;
        internal Microsoft.Office.Tools.Ribbon.RibbonToggleButton SilverlightButton;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ribbon));
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem1 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem2 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem3 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem4 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem5 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem6 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            this.XamlTab = new Microsoft.Office.Tools.Ribbon.RibbonTab();
            this.XamlType = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.WPFButton = new Microsoft.Office.Tools.Ribbon.RibbonToggleButton();
            this.SilverlightButton = new Microsoft.Office.Tools.Ribbon.RibbonToggleButton();
            this.OptionsGroup = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.PagePadding = new Microsoft.Office.Tools.Ribbon.RibbonEditBox();
            this.AutoPagePadding = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.AutoHyphenation = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.PagePaddingUnits = new Microsoft.Office.Tools.Ribbon.RibbonDropDown();
            this.OptimalParagraph = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.ColumnWidthGroup = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.ColumnWidth = new Microsoft.Office.Tools.Ribbon.RibbonEditBox();
            this.AutomaticWidthColumns = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.FlexibleWidthColumns = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.ColumnWidthUnits = new Microsoft.Office.Tools.Ribbon.RibbonDropDown();
            this.PreviewGroup = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.Preview = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.About = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.FlowDocument = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.FileSaveAsFlowDocument = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.XamlTab.SuspendLayout();
            this.XamlType.SuspendLayout();
            this.OptionsGroup.SuspendLayout();
            this.ColumnWidthGroup.SuspendLayout();
            this.PreviewGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // XamlTab
            // 
            this.XamlTab.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.XamlTab.Groups.Add(this.XamlType);
            this.XamlTab.Groups.Add(this.OptionsGroup);
            this.XamlTab.Groups.Add(this.ColumnWidthGroup);
            this.XamlTab.Groups.Add(this.PreviewGroup);
            resources.ApplyResources(this.XamlTab, "XamlTab");
            this.XamlTab.Name = "XamlTab";
            // 
            // XamlType
            // 
            this.XamlType.Items.Add(this.WPFButton);
            this.XamlType.Items.Add(this.SilverlightButton);
            resources.ApplyResources(this.XamlType, "XamlType");
            this.XamlType.Name = "XamlType";
            // 
            // WPFButton
            // 
            this.WPFButton.Checked = true;
            this.WPFButton.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            resources.ApplyResources(this.WPFButton, "WPFButton");
            this.WPFButton.Name = "WPFButton";
            this.WPFButton.ShowImage = true;
            this.WPFButton.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.WPFButton_Click);
            // 
            // SilverlightButton
            // 
            this.SilverlightButton.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            resources.ApplyResources(this.SilverlightButton, "SilverlightButton");
            this.SilverlightButton.Image = global::WordFlowDocumentCreator.Properties.Resources.silverlight_logo;
            this.SilverlightButton.Name = "SilverlightButton";
            this.SilverlightButton.ShowImage = true;
            this.SilverlightButton.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.SilverlightButton_Click);
            // 
            // OptionsGroup
            // 
            this.OptionsGroup.Items.Add(this.PagePadding);
            this.OptionsGroup.Items.Add(this.AutoPagePadding);
            this.OptionsGroup.Items.Add(this.AutoHyphenation);
            this.OptionsGroup.Items.Add(this.PagePaddingUnits);
            this.OptionsGroup.Items.Add(this.OptimalParagraph);
            resources.ApplyResources(this.OptionsGroup, "OptionsGroup");
            this.OptionsGroup.Name = "OptionsGroup";
            // 
            // PagePadding
            // 
            resources.ApplyResources(this.PagePadding, "PagePadding");
            this.PagePadding.Name = "PagePadding";
            this.PagePadding.Text = global::WordFlowDocumentCreator.Properties.Settings.Default.PagePadding;
            this.PagePadding.TextChanged += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.PagePadding_TextChanged);
            // 
            // AutoPagePadding
            // 
            this.AutoPagePadding.Checked = global::WordFlowDocumentCreator.Properties.Settings.Default.AutoPagePadding;
            resources.ApplyResources(this.AutoPagePadding, "AutoPagePadding");
            this.AutoPagePadding.Name = "AutoPagePadding";
            this.AutoPagePadding.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.AutoPagePadding_Click);
            // 
            // AutoHyphenation
            // 
            this.AutoHyphenation.Checked = global::WordFlowDocumentCreator.Properties.Settings.Default.IsHyphenationEnabled;
            resources.ApplyResources(this.AutoHyphenation, "AutoHyphenation");
            this.AutoHyphenation.Name = "AutoHyphenation";
            // 
            // PagePaddingUnits
            // 
            resources.ApplyResources(ribbonDropDownItem1, "ribbonDropDownItem1");
            resources.ApplyResources(ribbonDropDownItem2, "ribbonDropDownItem2");
            this.PagePaddingUnits.Items.Add(ribbonDropDownItem1);
            this.PagePaddingUnits.Items.Add(ribbonDropDownItem2);
            resources.ApplyResources(this.PagePaddingUnits, "PagePaddingUnits");
            this.PagePaddingUnits.Name = "PagePaddingUnits";
            // 
            // OptimalParagraph
            // 
            this.OptimalParagraph.Checked = global::WordFlowDocumentCreator.Properties.Settings.Default.IsOptimalParagraphEnabled;
            resources.ApplyResources(this.OptimalParagraph, "OptimalParagraph");
            this.OptimalParagraph.Name = "OptimalParagraph";
            // 
            // ColumnWidthGroup
            // 
            this.ColumnWidthGroup.Items.Add(this.ColumnWidth);
            this.ColumnWidthGroup.Items.Add(this.AutomaticWidthColumns);
            this.ColumnWidthGroup.Items.Add(this.FlexibleWidthColumns);
            this.ColumnWidthGroup.Items.Add(this.ColumnWidthUnits);
            resources.ApplyResources(this.ColumnWidthGroup, "ColumnWidthGroup");
            this.ColumnWidthGroup.Name = "ColumnWidthGroup";
            // 
            // ColumnWidth
            // 
            resources.ApplyResources(this.ColumnWidth, "ColumnWidth");
            this.ColumnWidth.Name = "ColumnWidth";
            this.ColumnWidth.Text = global::WordFlowDocumentCreator.Properties.Settings.Default.ColumnWidth;
            this.ColumnWidth.TextChanged += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ColumnWidth_TextChanged);
            // 
            // AutomaticWidthColumns
            // 
            this.AutomaticWidthColumns.Checked = global::WordFlowDocumentCreator.Properties.Settings.Default.AutoColumnWidth;
            resources.ApplyResources(this.AutomaticWidthColumns, "AutomaticWidthColumns");
            this.AutomaticWidthColumns.Name = "AutomaticWidthColumns";
            this.AutomaticWidthColumns.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.AutomaticWidthColumns_Click);
            // 
            // FlexibleWidthColumns
            // 
            this.FlexibleWidthColumns.Checked = global::WordFlowDocumentCreator.Properties.Settings.Default.IsColumnWidthFlexible;
            resources.ApplyResources(this.FlexibleWidthColumns, "FlexibleWidthColumns");
            this.FlexibleWidthColumns.Name = "FlexibleWidthColumns";
            // 
            // ColumnWidthUnits
            // 
            resources.ApplyResources(ribbonDropDownItem3, "ribbonDropDownItem3");
            resources.ApplyResources(ribbonDropDownItem4, "ribbonDropDownItem4");
            resources.ApplyResources(ribbonDropDownItem5, "ribbonDropDownItem5");
            resources.ApplyResources(ribbonDropDownItem6, "ribbonDropDownItem6");
            this.ColumnWidthUnits.Items.Add(ribbonDropDownItem3);
            this.ColumnWidthUnits.Items.Add(ribbonDropDownItem4);
            this.ColumnWidthUnits.Items.Add(ribbonDropDownItem5);
            this.ColumnWidthUnits.Items.Add(ribbonDropDownItem6);
            resources.ApplyResources(this.ColumnWidthUnits, "ColumnWidthUnits");
            this.ColumnWidthUnits.Name = "ColumnWidthUnits";
            // 
            // PreviewGroup
            // 
            this.PreviewGroup.Items.Add(this.Preview);
            this.PreviewGroup.Items.Add(this.About);
            resources.ApplyResources(this.PreviewGroup, "PreviewGroup");
            this.PreviewGroup.Name = "PreviewGroup";
            // 
            // Preview
            // 
            this.Preview.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            resources.ApplyResources(this.Preview, "Preview");
            this.Preview.Name = "Preview";
            this.Preview.ShowImage = true;
            this.Preview.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.Preview_Click);
            // 
            // About
            // 
            resources.ApplyResources(this.About, "About");
            this.About.Name = "About";
            this.About.ShowImage = true;
            this.About.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.About_Click);
            // 
            // FlowDocument
            // 
            resources.ApplyResources(this.FlowDocument, "FlowDocument");
            this.FlowDocument.Name = "FlowDocument";
            // 
            // FileSaveAsFlowDocument
            // 
            resources.ApplyResources(this.FileSaveAsFlowDocument, "FileSaveAsFlowDocument");
            this.FileSaveAsFlowDocument.Name = "FileSaveAsFlowDocument";
            this.FileSaveAsFlowDocument.ShowImage = true;
            this.FileSaveAsFlowDocument.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.SaveAsFlowDocument);
            // 
            // Ribbon
            // 
            this.Name = "Ribbon";
            // 
            // 
            // 
            this.OfficeMenu.Items.Add(this.FileSaveAsFlowDocument);
            this.RibbonType = "Microsoft.Word.Document";
            this.Tabs.Add(this.XamlTab);
            this.Close += new System.EventHandler(this.Ribbon_Close);
            this.XamlTab.ResumeLayout(false);
            this.XamlTab.PerformLayout();
            this.XamlType.ResumeLayout(false);
            this.XamlType.PerformLayout();
            this.OptionsGroup.ResumeLayout(false);
            this.OptionsGroup.PerformLayout();
            this.ColumnWidthGroup.ResumeLayout(false);
            this.ColumnWidthGroup.PerformLayout();
            this.PreviewGroup.ResumeLayout(false);
            this.PreviewGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
