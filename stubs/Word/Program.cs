// Stand-in for the Word program, the host's part: opens a document as the active document,
// starts the add-in and its ribbon as Office does, and takes the user's ribbon actions as
// commands on standard input.
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Ribbon;
using WordFlowDocumentCreator;

namespace Word
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: Word.exe DOCUMENT.docx");
                return 2;
            }

            new ThisAddIn(new Application { ActiveDocument = new Document(args[0]) });
            Ribbon ribbon = new Ribbon();
            var controls = new Dictionary<string, RibbonControl>();
            foreach (RibbonControl control in ribbon.OfficeMenu.Items)
            {
                controls[control.Name] = control;
            }
            foreach (RibbonTab tab in ribbon.Tabs)
            {
                foreach (RibbonGroup group in tab.Groups)
                {
                    foreach (RibbonControl control in group.Items)
                    {
                        controls[control.Name] = control;
                    }
                }
            }

            Show(ribbon);
            Console.WriteLine("commands: click NAME, type NAME TEXT, select NAME LABEL, show, quit");
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                string[] words = line.Trim().Split(new[] { ' ' }, 3);
                string argument = words.Length > 2 ? words[2] : string.Empty;
                try
                {
                    RibbonControl control = words.Length > 1 && controls.ContainsKey(words[1]) ? controls[words[1]] : null;
                    if (words[0] == "show")
                    {
                        Show(ribbon);
                    }
                    else if (control != null && !control.Enabled)
                    {
                        Console.WriteLine(control.Name + " is disabled");
                    }
                    else if (words[0] == "click" && control is RibbonButton button)
                    {
                        button.PerformClick();
                    }
                    else if (words[0] == "type" && control is RibbonEditBox box)
                    {
                        box.PerformTextChanged(argument);
                    }
                    else if (words[0] == "select" && control is RibbonDropDown dropDown)
                    {
                        // Here a selection only sets SelectedItem and raises no event, whereas in
                        // Office a user's choice in a drop-down also raises its SelectionChanged
                        // event.
                        dropDown.SelectedItem = Find(dropDown.Items, argument);
                    }
                    else
                    {
                        Console.WriteLine("unknown command or control: " + line);
                    }
                }
                catch (Exception ex)
                {
                    // Office reports an add-in's error and goes on.
                    Console.WriteLine("add-in error: " + ex);
                }
            }

            ribbon.PerformClose();
            return 0;
        }

        private static RibbonDropDownItem Find(IList<RibbonDropDownItem> items, string label)
        {
            foreach (RibbonDropDownItem item in items)
            {
                if (item.Label == label)
                {
                    return item;
                }
            }
            // The exception is caught by the command loop and printed as an add-in error. In
            // Office the user can only pick an item that is listed.
            throw new ArgumentException("no item labelled " + label);
        }

        private static void Show(Ribbon ribbon)
        {
            Console.WriteLine("Office menu");
            foreach (RibbonControl control in ribbon.OfficeMenu.Items)
            {
                Show(control);
            }
            foreach (RibbonTab tab in ribbon.Tabs)
            {
                Console.WriteLine("tab {0} \"{1}\"", tab.Name, tab.Label);
                foreach (RibbonGroup group in tab.Groups)
                {
                    Console.WriteLine("  group {0} \"{1}\"", group.Name, group.Label);
                    foreach (RibbonControl control in group.Items)
                    {
                        Show(control);
                    }
                }
            }
        }

        private static void Show(RibbonControl control)
        {
            string state = control.Enabled ? "enabled" : "disabled";
            if (control is RibbonToggleButton toggle)
            {
                state += toggle.Checked ? ", checked" : ", unchecked";
            }
            else if (control is RibbonEditBox box)
            {
                state += ", text \"" + box.Text + "\"";
            }
            else if (control is RibbonDropDown dropDown)
            {
                state += ", selected \"" + dropDown.SelectedItem?.Label + "\"";
            }
            Console.WriteLine("    {0} \"{1}\": {2}", control.Name, control.Label, state);
        }
    }
}
