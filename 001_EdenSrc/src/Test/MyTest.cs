/*
 * Drives an automated click-through of the application's UI. It opens a main form, then each
 * module form from a fixed table that the current company may open, and walks that form's menu
 * tree, clicking every leaf item. When a click yields a tab page, its controls are walked
 * recursively: tool buttons are clicked, drop-downs expanded, tab pages selected, and control
 * panels put into edit mode and saved. Static fields carry state between steps, so GetStarters
 * must run on a form before TestMyForm, because it sets MenuStrip and Zamknij, which the menu walk
 * and TestMakieta read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.Grid;
using Eden.Src.Gui.Controls.ToolStrip;
using Eden.Src.Utils;
using QualaTro.Algor;
using Syncfusion.Windows.Forms.Tools;

namespace Eden.Src.Test {
    public static class MyTest {
        /// <summary>
        /// Main form created by Test and passed as the parent of every module form.
        /// </summary>
        private static MyForm form;
        private static TestType type;
        /// <summary>
        /// Set by GetStarters to the tool button whose text contains "Zamknij"; TestMakieta clicks
        /// it to close each tested tab page.
        /// </summary>
        private static MyToolButton Zamknij;
        private static MyMenuStrip MenuStrip;

        /// <summary>
        /// True only while Test runs; later calls return at once instead of starting a second pass.
        /// </summary>
        public static bool IsTesting = false;

        /// <summary>
        /// ClickFun values that TestMakieta, TestKropki and TestToolStrip never click;
        /// disabledNames holds tool button Names skipped the same way.
        /// </summary>
        private static List<string> disabledFunctions = new List<string>() { "RunAlgor", "OpenForm", "RapGrid" };
        private static List<string> disabledNames = new List<string>() { "MASTERPREV", "MASTERNEXT" };

        /// <summary>
        /// Item1 is passed as the MyForm definition string, and Item2 is both the key CanOpen
        /// checks and the third MyForm constructor argument.
        /// </summary>
        private static List<Tuple<string, string>> forms = new List<Tuple<string, string>>() { new Tuple<string, string>("Narzędziownia|:nrFormatki;14|2|MENUN|||", "TBMODSIK"),
        new Tuple<string, string>("Płace|:nrFormatki;9;:modkp;P|2|MENUP|||", "TBPLACE"), new Tuple<string, string>("Zamówienia|:nrFormatki;16|2|MENUO|||", "TBZAMOWIENIA"),
        new Tuple<string, string>("Finanse|:nrFormatki;5;:modul;F1|2|MENUF|||", "TBFINANSE"), new Tuple<string, string>("Kraty|:nrFormatki;18|2|MENUPR|||", "TBPRODKRA"),
        new Tuple<string, string>("Sekretariat|:nrFormatki;12|2|MENUSE|||", "TBMODSEKRETARIAT"), new Tuple<string, string>("Kadry|:nrFormatki;8;:modkp;K|2|MENUH|||", "TBKADRY"),
        new Tuple<string, string>("Zakup|:nrFormatki;4;:modul;F1|2|MENUZA|||", "TBZAKUP"), new Tuple<string, string>("Bank|:nrFormatki;3;:modul;F1|2|MENUB|||", "TBBANK"),
        new Tuple<string, string>("Opłaty|:nrFormatki;19;:modul;O1|2|MENUL|||", "TBOPLATY"), new Tuple<string, string>("Sprzęt i transport|:nrFormatki;13|2|MENUPKP|", "TBCRM"),
        new Tuple<string, string>("Magazyn|:nrFormatki;7;:modkp;M|2|MENUM|||", "TBMAGAZYN"), new Tuple<string, string>("Środki trwałe|:nrFormatki;11;:modul;S1|2|MENUT|||", "TBSRODKI"),
        new Tuple<string, string>("Kasa|:nrFormatki;2;:modul;F1|2|MENUKA|||", "TBKASA"), new Tuple<string, string>("E-Faktury|:nrFormatki;20;:modul;F1|2|MENUE|||", "TBEFAK"),
        new Tuple<string, string>("Budżetowanie|:nrFormatki;15;:modul;B1|2|MENUD|||", "TBPRELIMINARZ"), new Tuple<string, string>("Wyposażenie|:nrFormatki;17;:modul;W1|2|MENUW|||", "TBWYPOSAZENIE"),
        new Tuple<string, string>("Sprzedaż|:nrFormatki;6|2|MENUS|||", "TBSPRZEDAZ"), new Tuple<string, string>("Księgowość|:nrFormatki;1;:modul;F1|2|MENUK|||", "TBKSIEGOWOSC"),
        new Tuple<string, string>("Ocynkownia|:nrFormatki;21|2|MENUOC|", "TBOCYNK"),};
        public static void Test(int typ) {
            // Guards against re-entry, for example when a handler clicked during the run calls
            // Test again.
            if (IsTesting) {
                return;
            }

            try {
                type = (TestType)typ;
                IsTesting = true;
                // The version string is prefixed with "#" before being formatted into the main
                // form's definition.
                form = new MyForm(string.Format("        <eden>   v. {0}||1|MMMODULY", "#" + LocalAppPathProvider.EdenFileVersion), null, null);
                form.Show();

                foreach (var item in forms) {
                    if (CanOpen(item)) {
                        MyForm form = new MyForm(item.Item1, MyTest.form, item.Item2);
                        form.Show();
                        form.Focus();


                        // Lets the new form finish showing before GetStarters scans its controls.
                        DoEvents();
                        GetStarters(form);
                        TestMyForm(form);
                        form.Close();
                    }
                }

                // The loop's local form is out of scope here, so this closes the static main form.
                form.Close();
            }
            finally {
                // Reset in finally, so an exception while testing any form still allows a later
                // run.
                IsTesting = false;
            }
        }

        /// <summary>
        /// Company "DEM" opens every form; three keys are limited to one company each, and all
        /// other keys open for anyone. Example: IdFirm "WPK" opens TBOPLATY but not TBPRODKRA or
        /// TBOCYNK.
        /// </summary>
        private static bool CanOpen(Tuple<string, string> item)
        {
            if (CompanyDataProvider.IdFirm == "DEM") {
                return true;
            }

            switch (item.Item2) {
                case "TBOPLATY":
                    return CompanyDataProvider.IdFirm == "WPK";
                case "TBPRODKRA":
                    return CompanyDataProvider.IdFirm == "KRA";
                case "TBOCYNK":
                    return CompanyDataProvider.IdFirm == "DKI";
                default:
                    return true;
            }
        }

        private static void TestMyForm(MyForm form) {

            // Uses the MenuStrip that GetStarters found on this form, not one taken from the form
            // parameter.
            foreach (var item in MenuStrip.Items) {
                TestMyMenuItem(form, MenuStrip, item as MyMenuItem);
            }
        }

        private static void TestMyMenuItem(MyForm form, MyMenuStrip menu, MyMenuItem item) {
            // Entries that are not MyMenuItem arrive here as null from the as casts and are
            // skipped.
            if (item == null) {
                return;
            }

            // Only leaf items are clicked; items with children are just recursed into.
            if (item.DropDownItems.Count == 0) {
                TestMakieta(form, menu, item);
            }

            foreach (var i in item.DropDownItems) {
                TestMyMenuItem(form, menu, i as MyMenuItem);
            }
        }

        private static void TestMakieta(MyForm form, MyMenuStrip menuStrip, MyMenuItem item) {
            if (disabledFunctions.Contains(item.ClickFun)) {
                return;
            }

            item.PerformClick();
            DoEvents();
            // Takes the first TabPageAdv of the form's first MyTabControlAdv; with a null form
            // this is always null.
            TabPageAdv adv = GetAdv(GetTabControl(form));
            if (adv == null) {
                // No tab page appeared, so the panels next to the item's own MyControlPanel are
                // tested instead.
                TestKropki(item);
                return;
            }

            // If the page's first child is not a MyControlPanel, the cast yields null and
            // TestControl returns at once.
            TestControl(adv.Controls[0] as MyControlPanel);
            Zamknij.PerformClick();
            DoEvents();
        }

        /// <summary>
        /// dynamic lets both MyMenuItem and MyToolButton be passed; MyControlPanel and ClickFun are
        /// bound at run time.
        /// </summary>
        private static void TestKropki(dynamic item) {
            if (item == null || item.MyControlPanel == null || item.MyControlPanel.Parent == null) {
                return;
            }

            if (disabledFunctions.Contains(item.ClickFun)) {
                return;
            }

            // Each sibling MyControl is tested and then closed with CloseControl.
            foreach (var c in item.MyControlPanel.Parent.Controls) {
                if (c is MyControl) {
                    MyControl cp = c as MyControl;
                    TestControl(cp);
                    cp.CloseControl();
                }
            }
        }

        private static void TestToolStrip(ToolStripItem item) {
            // Labels, combo boxes, text boxes and separators are skipped and never clicked.
            if (item == null || item is ToolStripLabel || item is ToolStripComboBox || item is ToolStripTextBox || item is ToolStripSeparator) {
                return;
            }

            if (item is MyToolButton) {
                MyToolButton button = item as MyToolButton;
                if (disabledNames.Contains(item.Name)) {
                    return;
                }

                if (disabledFunctions.Contains(button.ClickFun)) {
                    return;
                }

                item.PerformClick();
                DoEvents();
                TestKropki(item);
            }
            else if (item is MyToolStripDropButton) {
                MyToolStripDropButton dropButton = item as MyToolStripDropButton;
                // The drop-down is opened before its items are walked and hidden afterwards.
                dropButton.ShowDropDown();
                DoEvents();
                foreach (var i in dropButton.DropDownItems) {
                    if (i is MyMenuItem) {
                        // Null form and menu mean TestMakieta finds no tab page and falls through
                        // to TestKropki for each leaf.
                        TestMyMenuItem(null, null, i as MyMenuItem);
                    }
                }

                dropButton.HideDropDown();
            }
        }



        private static void TestControl(Control control) {
            // Excluded types are neither exercised nor descended into.
            if (control == null || control is MyDockPanel || control is MyPictureBox || control is Syncfusion.Windows.Forms.ScrollButtons || control is MyGridDataBoundGrid) {
                return;
            }

            // These checks are separate ifs, not else-ifs, so a control can match one and still
            // have its children walked.
            if (control is MyToolStrip) {
                foreach (var item in (control as MyToolStrip).Items) {
                    TestToolStrip(item as ToolStripItem);
                }
            }

            if (control is TabPageAdv) {
                TabPageAdv tabPage = control as TabPageAdv;
                tabPage.Show();
                tabPage.Focus();
                DoEvents();

                (tabPage.Parent as TabControlAdv).SelectedTab = tabPage;
                (tabPage.Parent as TabControlAdv).BringSelectedTabToView();
                DoEvents();
            }

            if (control is MyControlPanel) {
                MyControlPanel cp1 = control as MyControlPanel;
                // Save is only called if the panel reports edit mode after events have been
                // processed.
                cp1.ControlPanelController.BeginEdit();
                DoEvents();
                // Save is attempted once; if it does not end edit mode, the panel stays in edit mode.
                if (cp1.ControlPanelController.IsEdit) {
                    cp1.ControlPanelController.Save(control);
                    DoEvents();
                }
            }

            // Depth-first recursion over every child control.
            foreach (Control c in control?.Controls) {
                if (c is Control) {
                    TestControl(c);
                }
            }
        }

        private static void DoEvents() {
            // Processes pending window messages, so clicks and newly opened forms take effect
            // before the next step reads the UI.
            System.Windows.Forms.Application.DoEvents();

        }

        private static void GetStarters(MyForm form) {
            MyToolStrip strip = null;
            foreach (var c in form.Controls) {
                // The tool strip is recognised by having exactly 15 items; if several match, the
                // last one wins, as it does for MenuStrip.
                if (c is MyToolStrip && (c as MyToolStrip).Items.Count == 15) {
                    strip = c as MyToolStrip;
                }

                if (c is MyMenuStrip) {
                    MenuStrip = c as MyMenuStrip;
                }
            }

            foreach (var i in strip.Items) {
                // Writes each item's type name to the console.
                Console.WriteLine(i.GetType().ToString());
                if (i is MyToolButton && (i as MyToolButton).Text.Contains("Zamknij")) {
                    Zamknij = i as MyToolButton;
                }
            }
        }

        private static MyTabControlAdv GetTabControl(MyForm form) {
            if (form == null) {
                return null;
            }

            // Returns the first MyTabControlAdv in Controls order, or null if there is none.
            foreach (var c in form?.Controls) {
                if (c is MyTabControlAdv) {
                    return c as MyTabControlAdv;
                }
            }

            return null;
        }

        private static TabPageAdv GetAdv(MyTabControlAdv tab) {
            if (tab == null) {
                return null;
            }

            // Returns the first TabPageAdv child, or null when the tab control is null or has no
            // pages.
            foreach (var c in tab?.Controls) {
                if (c is TabPageAdv) {
                    return c as TabPageAdv;
                }
            }

            return null;
        }
    }
}
