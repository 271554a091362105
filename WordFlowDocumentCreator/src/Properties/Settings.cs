/*
 * Holds the ribbon's conversion options as user-scoped application settings, each read and written
 * through the base class's name-keyed indexer, with its default given as a string attribute. The
 * single shared Default instance is what a new ribbon reads its state from. The tests Reset it
 * before each case and Reload it to check what a closed ribbon saved.
 */
using System.Configuration;

namespace WordFlowDocumentCreator.Properties
{
    /// <summary>
    /// The ribbon's options, kept per user between sessions.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the one instance for use from any thread. Every caller, the tests
        /// included, shares this object, so a value set by one test stays until Reset or Reload.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Padding and width are kept as strings even though FlowDocumentOptions takes them as
        /// numbers; the tests show a bad entry falling back to the last good text.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("20")]
        public string PagePadding
        {
            get { return (string)this["PagePadding"]; }
            set { this["PagePadding"] = value; }
        }

        /// <summary>
        /// Holds a short unit code, not the drop-down label: the tests expect "in" to show as
        /// "inches" and "pt" as "points".
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("px")]
        public string PagePaddingUnits
        {
            get { return (string)this["PagePaddingUnits"]; }
            set { this["PagePaddingUnits"] = value; }
        }

        /// <summary>
        /// The indexer key must match the property name exactly. The string default "False" is
        /// converted to bool when the setting is first read.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AutoPagePadding
        {
            get { return (bool)this["AutoPagePadding"]; }
            set { this["AutoPagePadding"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("300")]
        public string ColumnWidth
        {
            get { return (string)this["ColumnWidth"]; }
            set { this["ColumnWidth"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("px")]
        public string ColumnWidthUnits
        {
            get { return (string)this["ColumnWidthUnits"]; }
            set { this["ColumnWidthUnits"] = value; }
        }

        /// <summary>
        /// This defaults to True, so on first start the ribbon's automatic-width toggle starts
        /// checked, and its first click turns it off.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool AutoColumnWidth
        {
            get { return (bool)this["AutoColumnWidth"]; }
            set { this["AutoColumnWidth"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool IsColumnWidthFlexible
        {
            get { return (bool)this["IsColumnWidthFlexible"]; }
            set { this["IsColumnWidthFlexible"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool IsHyphenationEnabled
        {
            get { return (bool)this["IsHyphenationEnabled"]; }
            set { this["IsHyphenationEnabled"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool IsOptimalParagraphEnabled
        {
            get { return (bool)this["IsOptimalParagraphEnabled"]; }
            set { this["IsOptimalParagraphEnabled"] = value; }
        }

        /// <summary>
        /// False selects Silverlight output; the ribbon then checks its Silverlight button and not
        /// its WPF button.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool IsWPF
        {
            get { return (bool)this["IsWPF"]; }
            set { this["IsWPF"] = value; }
        }
    }
}
