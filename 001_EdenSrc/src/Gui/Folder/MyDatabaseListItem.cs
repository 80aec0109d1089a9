/*
 * Opens a file stored in the database when its list item is double-clicked. The bytes are read for
 * the row currently selected in the spec master panel, written to a temporary file that carries
 * the returned extension, and handed to the shell to open.
 */
namespace Eden.Src.Gui.Folder
{
    using Eden.Src.AlgorEngine;
    using Eden.Src.Gui.Controls;
    using Eden.Src.Gui.Dialogs;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public class MyDatabaseListItem : MyListViewItem
    {
        public MyDatabaseListItem(string[] par)
            : base(par)
        {
        }

        public override void MouseDoubleClick(string path)
        {
            MyControlPanel controlPanel = this.MyListView.controlPanel.SpecMasterPanel;
            string name = this.Text;
            string tabCol = "";
            int freeChar = -1;
            try
            {
                string from = controlPanel.ControlPanelController.From;
                // The unboxing cast throws unless the cell holds a boxed long, and that failure
                // reaches the catch below like any other.
                long id = (long)controlPanel.ControlPanelController.GetCellValue("id");
                string extension;
                byte[] data = LargeObject.LargeObjectRead(controlPanel, from, id, tabCol, freeChar, out extension, name);
                string fileName = IOHelper.GetTempFileName(extension);
                File.WriteAllBytes(fileName, data);
                System.Diagnostics.Process.Start(fileName);
            }
            catch
            {
                Messages.ShowMessage("Nie udało sie otworzyć pliku", "Folder", MessageBoxButtons.OK, 0, 0);
            }
        }
    }
}
