using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// RTF editor: one tab (tabControl1) per open file, each with a RichTextBoxEx named "Editor",
    /// and a tool strip to start, load and save files. Used in its own window (RichTextBoxEditor)
    /// and inside a panel ("rtf", RtfEdytor). Files open in any editor are kept, lower-cased, in
    /// OpenedRtfs so one file is not edited twice.
    /// </summary>
    public class RichTextBoxEditorP : UserControl
    {
        public static readonly List<string> OpenedRtfs = new List<string>();

        public TabControl tabControl1;
        public NotifyIcon notifyIcon;
        public bool showInTray;

        /// <summary>Who opened the editor (a tool button or the panel's Panel2).</summary>
        public readonly object Sender;

        public RichTextBoxEditorP(object sender)
        {
            Sender = sender;
            tabControl1 = new TabControl { Dock = DockStyle.Fill };
            System.Windows.Forms.ToolStrip tools = new System.Windows.Forms.ToolStrip { Dock = DockStyle.Top };
            tools.Items.Add("Nowy", null, (s, e) => AddEditor(string.Empty));
            tools.Items.Add("Wczytaj RTF", null, wczytajRTFToolStripMenuItem_Click);
            tools.Items.Add("Zapisz", null, (s, e) => fileSave());
            tools.Items.Add("Zapisz jako", null, (s, e) => fileSaveAs());
            tools.Items.Add("Zamknij", null, (s, e) => fileClose());
            Controls.Add(tabControl1);
            Controls.Add(tools);
            AddEditor(string.Empty);
        }

        /// <summary>The editor of the selected tab.</summary>
        public RichTextBoxEx Editor
        {
            get { return tabControl1.SelectedTab == null ? null : tabControl1.SelectedTab.Controls["Editor"] as RichTextBoxEx; }
        }

        private RichTextBoxEx AddEditor(string fileName)
        {
            RichTextBoxEx editor = new RichTextBoxEx { Name = "Editor", Dock = DockStyle.Fill, FileName = fileName, AcceptsTab = true };
            TabPage page = new TabPage(fileName.Length == 0 ? "Nowy" : Path.GetFileName(fileName));
            page.Controls.Add(editor);
            tabControl1.TabPages.Add(page);
            tabControl1.SelectedTab = page;
            if (fileName.Length > 0)
            {
                editor.LoadFile(fileName);
                editor.Modified = false;
                OpenedRtfs.Add(fileName.ToLower());
            }
            return editor;
        }

        /// <summary>Asks for an RTF file and opens it in a new tab (or shows its tab when it is open here).</summary>
        public void wczytajRTFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Pliki RTF (*.rtf)|*.rtf|Wszystkie pliki (*.*)|*.*" })
            {
                if (dlg.ShowDialog() != DialogResult.OK) return;
                foreach (TabPage t in tabControl1.TabPages)
                {
                    if (string.Equals(((RichTextBoxEx)t.Controls["Editor"]).FileName, dlg.FileName, StringComparison.OrdinalIgnoreCase))
                    {
                        tabControl1.SelectedTab = t;
                        return;
                    }
                }
                if (OpenedRtfs.Contains(dlg.FileName.ToLower()))
                {
                    Messages.ShowMessage("Plik " + dlg.FileName + " jest już otwarty", "Komunikat", MessageBoxButtons.OK);
                    return;
                }
                try
                {
                    RichTextBoxEx current = Editor;
                    // An empty new text in the selected tab is replaced by the file.
                    if (current != null && current.FileName.Length == 0 && current.TextLength == 0 && !current.Modified)
                        tabControl1.TabPages.Remove(tabControl1.SelectedTab);
                    AddEditor(dlg.FileName);
                }
                catch (Exception ex)
                {
                    Messages.ShowError("Wystapił błąd w czasie wczytania pliku " + dlg.FileName, ex);
                }
            }
        }

        /// <summary>Saves the selected tab to its file (asks for a name when it has none).</summary>
        public void fileSave()
        {
            RichTextBoxEx editor = Editor;
            if (editor == null) return;
            if (editor.FileName.Length == 0) { fileSaveAs(); return; }
            editor.SaveFile(editor.FileName, RichTextBoxStreamType.RichText);
            editor.Modified = false;
        }

        private void fileSaveAs()
        {
            RichTextBoxEx editor = Editor;
            if (editor == null) return;
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = "Pliki RTF (*.rtf)|*.rtf", DefaultExt = "rtf" })
            {
                if (dlg.ShowDialog() != DialogResult.OK) return;
                OpenedRtfs.Remove(editor.FileName.ToLower());
                editor.FileName = dlg.FileName;
                OpenedRtfs.Add(editor.FileName.ToLower());
                tabControl1.SelectedTab.Text = Path.GetFileName(dlg.FileName);
                fileSave();
            }
        }

        private void fileClose()
        {
            RichTextBoxEx editor = Editor;
            if (editor == null) return;
            if (editor.Modified && Messages.ShowMessage("Plik " + editor.FileName + " nie został zapisany\nZapisać zmiany?", "Zamykanie pliku", MessageBoxButtons.YesNo) == DialogResult.Yes)
                fileSave();
            OpenedRtfs.Remove(editor.FileName.ToLower());
            if (editor.ReplaceForm != null) editor.ReplaceForm.Close();
            tabControl1.TabPages.Remove(tabControl1.SelectedTab);
            if (tabControl1.TabPages.Count == 0) AddEditor(string.Empty);
        }

        /// <summary>
        /// Keeps the texts and their files in step when the panel's record changes: with save
        /// every changed text is offered for saving, with reload every text that has a file is read
        /// from it again.
        /// </summary>
        public void CheckRTF(bool reload, bool save)
        {
            foreach (TabPage t in tabControl1.TabPages)
            {
                RichTextBoxEx editor = (RichTextBoxEx)t.Controls["Editor"];
                if (save && editor.Modified &&
                    Messages.ShowMessage("Plik " + editor.FileName + " nie został zapisany\nZapisać zmiany?", "Zapis pliku", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    tabControl1.SelectedTab = t;
                    fileSave();
                }
                if (reload && editor.FileName.Length > 0 && File.Exists(editor.FileName))
                {
                    editor.LoadFile(editor.FileName);
                    editor.Modified = false;
                }
            }
        }
    }
}
