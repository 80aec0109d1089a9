/*
 * Checks the folder panels shown below order and contract records against real files on disk.
 * PutFile creates foldery/MASTER/id beside the assembly holding MyFolder2, writes umowa.txt with
 * the text "umowa" into it and returns the folder's path. Listed waits for a folder panel's file
 * list to fill and returns what it shows. Each test inserts a record, puts the file, opens the
 * shipped panel, selects the record and reads or acts on its folder tab. Its finally block
 * disposes the form, deletes the record and removes the folder with its contents.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Folder;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The record folders (M1, F1): a master's current record's folder (its panel_folder row: MASTER/id under the
    /// data folder eden.cfg's Paths[3] names) opened below it from its shipped tab or Folder item, its files listed.</summary>
    [Collection("Eden")]
    public class M1F1RecordFoldersTests
    {
        /// <summary>The folder of the master's record, with a file put into it; returns the file's name.</summary>
        private static string PutFile(string master, object id)
        {
            // id.ToString() turns the record's id into the last folder name, so record 12 of OR01
            // maps to foldery/OR01/12.
            var folder = Path.Combine(Path.GetDirectoryName(typeof(MyFolder2).Assembly.Location), "foldery", master, id.ToString());
            // CreateDirectory also succeeds when the folder already exists, and WriteAllText
            // replaces an existing umowa.txt.
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "umowa.txt"), "umowa");
            return folder;
        }

        /// <summary>The names the folder view's file list shows, once its connection check has ended.</summary>
        private static string[] Listed(MyControlPanel folderPanel)
        {
            // Single fails unless the panel's second pane holds exactly one MyFolder2 view.
            var view = folderPanel.Panel2.Controls.OfType<MyFolder2>().Single();
            var list = ((FileExplorer)view.Controls["treePanel"]).List;
            // The loop keeps pumping Application.DoEvents while the list fills, stopping on the
            // first item or after ten seconds; an empty folder waits the full ten seconds and
            // yields an empty array.
            for (var waited = DateTime.Now; list.VirtualListSize == 0 && DateTime.Now - waited < TimeSpan.FromSeconds(10); Application.DoEvents()) { }
            // The items are read by index because the list is virtual and its count is
            // VirtualListSize.
            return Enumerable.Range(0, list.VirtualListSize).Select(i => list.Items[i].Text).ToArray();
        }

        [Fact]
        public void Or01FolderTabListsTheOrdersFileAndTheOrderIsStillDeleted()
        {
            EdenHost.Connect();
            var order = EdenHost.Scalar("INSERT INTO mg_zam_wlasne (status) VALUES (0) RETURNING id");
            var folder = PutFile("OR01", order);
            var orders = M1Shipped.Open("edenor01folder", "OR01");
            try
            {
                EdenPanels.SelectRow(orders, "id", order);
                Assert.Equal(new[] { "umowa.txt" }, Listed(EdenPanels.ShowTab(orders, "OR01_FOLDER")));
                // The order's own delete (its A11/A12, av_algor on) with its folder below it.
                EdenPanels.Click(orders, "TBSTDDELETE", "Yes");
                // The row is gone from mg_zam_wlasne after the answer Yes.
                Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM mg_zam_wlasne WHERE id = :id", "id", order)));
                // The delete leaves the form open.
                Assert.False(orders.MyForm.IsDisposed);
            }
            finally
            {
                orders.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_zam_wlasne WHERE id = :id", "id", order);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void Or01FolderRenamingAFileToAnotherFilesNameWithoutItsExtensionSaysTheNameIsTaken()
        {
            EdenHost.Connect();
            var order = EdenHost.Scalar("INSERT INTO mg_zam_wlasne (status) VALUES (0) RETURNING id");
            var folder = PutFile("OR01", order);
            // A second file named aneks.txt makes renaming umowa.txt to "aneks" collide once the
            // extension is added.
            File.WriteAllText(Path.Combine(folder, "aneks.txt"), "aneks");
            var orders = M1Shipped.Open("edenor01rename", "OR01");
            try
            {
                EdenPanels.SelectRow(orders, "id", order);
                var folderPanel = EdenPanels.ShowTab(orders, "OR01_FOLDER");
                Assert.Contains("umowa.txt", Listed(folderPanel));
                var list = ((FileExplorer)folderPanel.Panel2.Controls.OfType<MyFolder2>().Single().Controls["treePanel"]).List;
                // Single also checks that exactly one item carries that name.
                var item = Enumerable.Range(0, list.VirtualListSize).Single(i => list.Items[i].Text == "umowa.txt");
                list.SelectedIndices.Add(item);
                // A right click on the file gives its menu; "Zmień nazwę" to "aneks", which takes the extension .txt.
                var bounds = list.GetItemRect(item);
                // OnMouseDown is protected on Control, so it is called through reflection. The
                // press uses the right button, 5 pixels inside the item's left edge and at its
                // vertical middle, before the list's context menu is used.
                typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Right, 1, bounds.X + 5, bounds.Y + bounds.Height / 2, 0) });
                EdenHost.Dialogs.Clear();
                // The rename takes two answers: "aneks" for the name prompt and OK for the message
                // that follows.
                EdenPanels.WithAnswers(() => { list.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Zmień nazwę").PerformClick(); return true; }, "aneks", "OK");

                Assert.Contains("Plik o podanej nazwie już istnieje", string.Join(" | ", EdenHost.Dialogs));
                // Neither file's content changed, so the rename overwrote nothing.
                Assert.Equal("umowa", File.ReadAllText(Path.Combine(folder, "umowa.txt")));
                Assert.Equal("aneks", File.ReadAllText(Path.Combine(folder, "aneks.txt")));
            }
            finally
            {
                orders.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_zam_wlasne WHERE id = :id", "id", order);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void Zs08FolderItemOpensTheContractsFolderBelowIt()
        {
            // ZS08 is opened through the F1 login and panel helpers rather than M1Shipped.
            F1AlgorTests.LogIn();
            var contract = EdenHost.Scalar("INSERT INTO ks_umowy (nr_umowy) VALUES ('U/FOLDER/1') RETURNING id");
            var folder = PutFile("ZS08", contract);
            var contracts = F1AlgorTests.OpenPanel("MMF1ZS08", "ZS08");
            try
            {
                EdenPanels.SelectRow(contracts, "id", contract);
                EdenPanels.Click(contracts, "F1ZS08FOLDER");
                // The folder item opens ZS08_FOLDER among the contract panel's spec child panels,
                // looked up by name.
                var folderPanel = contracts.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "ZS08_FOLDER");
                Assert.Equal(new[] { "umowa.txt" }, Listed(folderPanel));
                Assert.True(EdenHost.Dialogs.Count == 0 && !contracts.MyForm.IsDisposed, string.Join(" | ", EdenHost.Dialogs));
            }
            finally
            {
                contracts.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ks_umowy WHERE id = :id", "id", contract);
                Directory.Delete(folder, true);
            }
        }
    }
}
