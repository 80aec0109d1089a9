/*
 * Registers named column groups with a printer's context menu and keeps each image's
 * SpoolColumnHide list in step with those menu items. Each ColumnHide call adds one checkable item
 * whose Tag holds comma-separated column codes; clicking it toggles the check and adds or removes
 * those codes. Any change to the list is followed by createColumnsLeftV, and a click also
 * refreshes the printer view. GetPrinter locates the printer for a runtime.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;

using Eden.Src.Gui;
using Eden.Src.MyGraphics;
using Eden.Src.AlgorRuntime;
using Eden.Src.Gui.Controls;

using QualaTro.Algor.Utils;


namespace Eden.Src.AlgorEngine {
    public static class MyPrinterHelper {
        //======================================================================
        public static void ColumnHide(MyPrinter myPrinter,MyImage myImage, string format, string tytul, bool hide) {
            ContextMenuStrip contextMenuStrip = myPrinter.ContextMenuStrip;
            // The first call builds the menu with a header item; later calls reuse it, so items
            // accumulate in call order.
            if (contextMenuStrip == null) {
                contextMenuStrip = new ContextMenuStrip();
                contextMenuStrip.Renderer = new EdenToolStripRenderer();
                ToolStripMenuItem parentMenuItem = new ToolStripMenuItem("Ukrywanie kolumn");
                parentMenuItem.BackColor = Color.Green;
                contextMenuStrip.Items.Add(parentMenuItem);
            }
            ToolStripMenuItem menuItem = new ToolStripMenuItem(tytul);
            // The initial check state is the inverse of hide.
            menuItem.Checked = !hide;
            menuItem.Tag = format;
            menuItem.Click += (sender, args) => {
                ColumnHideClick(sender, myPrinter, myImage);};
            contextMenuStrip.Items.Add(menuItem);
            myPrinter.ContextMenuStrip = contextMenuStrip;
            // When hide is false, every comma-separated code in format is added once, so
            // duplicates and repeated calls leave one entry per code.
            if (hide == false) {
                foreach (string f in format.Split(',')) {
                    if (!myImage.SpoolColumnHide.Contains(f)) {
                        myImage.SpoolColumnHide.Add(f);
                    }
                }
                myImage.createColumnsLeftV();
            }
        }
        //======================================================================
        public static void ColumnHide(MyImage myImage, string format,int kolumna) {
            // Pads single-digit columns to two digits, so format "K" with kolumna 3 gives "K03"
            // and with 12 gives "K12".
            string f = format + (kolumna<10?"0":"")+kolumna;
            if (!myImage.SpoolColumnHide.Contains(f)) {
                myImage.SpoolColumnHide.Add(f);
            }
            myImage.createColumnsLeftV();
        }
        //======================================================================
        private static void ColumnHideClick(object sender, MyPrinter myPrinter,MyImage myImage) {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            // The toggled state decides the branch below: unchecked removes codes, checked adds
            // them.
            menuItem.Checked = !menuItem.Checked;
            foreach (string f in menuItem.Tag.ToString().Split(',')) {
                if (!menuItem.Checked) {
                    if (myImage.SpoolColumnHide.Contains(f)) {
                        myImage.SpoolColumnHide.Remove(f);
                        myImage.createColumnsLeftV();
                    }
                    // Each code is also handled in upper case, so "k03" affects both "k03" and
                    // "K03".
                    if (myImage.SpoolColumnHide.Contains(f.ToUpper())) {
                        myImage.SpoolColumnHide.Remove(f.ToUpper());
                        myImage.createColumnsLeftV();
                    }
                } else
                {
                    if (!myImage.SpoolColumnHide.Contains(f)) {
                        myImage.SpoolColumnHide.Add(f);
                        myImage.createColumnsLeftV();
                    }
                    if (!myImage.SpoolColumnHide.Contains(f.ToUpper())) {
                        myImage.SpoolColumnHide.Add(f.ToUpper());
                        myImage.createColumnsLeftV();
                    }
                }
            }
            // Redraws the printer once after all codes are processed.
            myPrinter.myPBox_View();
        }
        //======================================================================
        public static IPrinter GetPrinter(AlgorRuntime.AlgorRuntime runtime) {
            // A printer stored on the runtime takes precedence over a search of the control tree.
            if (runtime.MyPrinter != null) {
                return runtime.MyPrinter;
            } else {
                // Otherwise it climbs from the current event sender to its top MyControl, then
                // searches down for a MyPrinter; either failed cast yields null.
                MyControl myControl = DalvofenBuilder.FindTopControl(EdenControlsEventMethods.Sender,typeof(MyControl)) as MyControl;
                return DalvofenBuilder.FindBottomControl(myControl, typeof(MyPrinter)) as IPrinter;
            };
        }

        //======================================================================
    }
}
