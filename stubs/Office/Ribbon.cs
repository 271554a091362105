// Stand-in for the Office ribbon runtime (Microsoft.Office.Tools.Ribbon and
// Microsoft.Office.Core): only the members the add-in calls. The Perform methods are the host's
// part: events fire when the host acts, not when code sets a value.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Microsoft.Office.Core
{
    public enum RibbonControlSize
    {
        RibbonControlSizeRegular,
        RibbonControlSizeLarge
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public class OfficeRibbon : Component
    {
        public string Name { get; set; }
        public string RibbonType { get; set; }
        public RibbonOfficeMenu OfficeMenu { get; } = new RibbonOfficeMenu();
        public IList<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        public event EventHandler Close;

        /// <summary>
        /// Both layout calls do nothing in this stub, whereas in the Office ribbon runtime they
        /// suspend the ribbon's layout logic until ResumeLayout.
        /// </summary>
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }

        public void PerformClose()
        {
            Close?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RibbonControlEventArgs : EventArgs
    {
    }

    public enum RibbonControlIdType
    {
        Custom,
        Office
    }

    public class RibbonControlId
    {
        public RibbonControlIdType ControlIdType { get; set; }
    }

    public class RibbonComponent
    {
        public string Name { get; set; }
        public string Label { get; set; }

        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    public class RibbonOfficeMenu
    {
        public IList<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonTab : RibbonComponent
    {
        public RibbonControlId ControlId { get; } = new RibbonControlId();
        public IList<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup : RibbonComponent
    {
        public IList<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonControl : RibbonComponent
    {
        public bool Enabled { get; set; } = true;
    }

    public class RibbonButton : RibbonControl
    {
        public Core.RibbonControlSize ControlSize { get; set; }
        public bool ShowImage { get; set; }
        public Image Image { get; set; }
        public event EventHandler<RibbonControlEventArgs> Click;

        public virtual void PerformClick()
        {
            Click?.Invoke(this, new RibbonControlEventArgs());
        }
    }

    public class RibbonToggleButton : RibbonButton
    {
        public bool Checked { get; set; }

        /// <summary>
        /// As in Office, the state flips before Click is raised.
        /// </summary>
        public override void PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
        }
    }

    public class RibbonCheckBox : RibbonToggleButton
    {
    }

    public class RibbonEditBox : RibbonControl
    {
        public string Text { get; set; }
        public event EventHandler<RibbonControlEventArgs> TextChanged;

        public void PerformTextChanged(string text)
        {
            Text = text;
            TextChanged?.Invoke(this, new RibbonControlEventArgs());
        }
    }

    public class RibbonDropDownItem : RibbonComponent
    {
    }

    public class RibbonDropDown : RibbonControl
    {
        public IList<RibbonDropDownItem> Items { get; } = new List<RibbonDropDownItem>();
        public RibbonDropDownItem SelectedItem { get; set; }
    }
}
