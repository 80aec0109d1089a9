using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// M1's record folders (221_m1_record_folders.sql): the tab *_FOLDER below each master opens the host's folder
    /// view of the master's current record (the view in the tab's lower half, the folder's buttons on its tool strip).
    /// </summary>
    [Collection("Eden")]
    public class M1RecordFoldersTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>Shows the master's folder tab; returns the folder view's tool strip, the view checked to stand on the tab with the master's form kept.</summary>
        private static ToolStrip Folder(MyControlPanel master)
        {
            var form = master.MyForm;
            var folder = EdenPanels.ShowTab(master, master.Name + "_FOLDER");
            var view = folder.Panel2.Controls.Cast<Control>().Single(c => c.Name == "MyFolder1");
            Assert.Contains(view.Controls.Cast<Control>(), c => c.Name == "treePanel");
            Assert.False(form.IsDisposed, master.Name);
            Assert.True(EdenHost.Dialogs.Count == 0, master.Name + ": " + string.Join(" | ", EdenHost.Dialogs));
            return (ToolStrip)folder.Panel2.Controls[0];
        }

        /// <summary>The folder view's buttons on the tool strip after its "Odśwież" (TBSTD has one of that name too).</summary>
        private static string[] Buttons(ToolStrip strip) => strip.Items.OfType<ToolStripButton>().Select(b => b.Text).SkipWhile(t => t != "Okno dialogowe").ToArray();

        [Fact]
        public void FoldersThatOnlyOpenTheViewOpenBelowEachMaster()
        {
            var first = true;
            foreach (var name in new[] { "MR01", "MS01", "SR01", "OCR01", "OCR02", "OCR05", "MR07", "OR01", "PRR01", "PRR02", "PRR07" })
            {
                var master = first ? M1Shipped.Open("edenfolders", name) : M1Shipped.Tab(name);
                first = false;
                EdenHost.Dialogs.Clear();
                try
                {
                    Assert.Equal(new[] { "Okno dialogowe", "Wyślij mail", "Wyślij sms", "Skanowanie" }, Buttons(Folder(master)));
                }
                finally
                {
                    master.MyForm?.Dispose();
                }
            }
        }

        [Fact]
        public void HarnessFoldersShowTheFolderTheRecordKeepsMadeWhereMissing()
        {
            var root = Path.Combine(Path.GetTempPath(), "eden-m1-folders-" + Guid.NewGuid().ToString("N"));
            var customer = Path.Combine(root, "klient");
            var project = Path.Combine(root, "projekt");
            Directory.CreateDirectory(customer);
            EdenHost.Connect();
            var harness = Id("INSERT INTO produkcja.wiazki_klient (nr_klient, path_folder) VALUES ('WK-FOLDER', :p)", "p", customer);
            var projectHarness = Id("INSERT INTO produkcja.wiazki_projekt (nr_projekt, path_folder_projekt) VALUES ('WP-FOLDER', :p)", "p", project);
            try
            {
                foreach (var (name, id, path) in new[] { ("PRO11A", harness, customer), ("PRO11B", projectHarness, project) })
                {
                    var master = name == "PRO11A" ? M1Shipped.Open("edenharnessfolders", name) : M1Shipped.Tab(name);
                    EdenHost.Dialogs.Clear();
                    try
                    {
                        EdenPanels.SelectRow(master, "id", id);
                        var strip = Folder(master);
                        Assert.Equal(new[] { "Okno dialogowe", "Wyślij mail" }, Buttons(strip));
                        Assert.Equal(path, strip.Items.OfType<ToolStripTextBox>().Single().Text);
                        Assert.True(Directory.Exists(path), path);
                    }
                    finally
                    {
                        master.MyForm?.Dispose();
                    }
                }
            }
            finally
            {
                EdenHost.Execute("DELETE FROM produkcja.wiazki_klient WHERE id = :a; DELETE FROM produkcja.wiazki_projekt WHERE id = :b", "a", harness, "b", projectHarness);
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void DocumentLineAndShipmentFoldersOpenBelowTheirDetailPanels()
        {
            EdenHost.Connect();
            var kind = Id("INSERT INTO mg_dowody (typdo) VALUES ('WZF')");
            var document = Id("INSERT INTO mg_velsavik (numer, id_mg_dowody, rok_kal) VALUES (7901, :k, 2032)", "k", kind);
            var line = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, opera) VALUES (:d, 1, '1')", "d", document);
            var documents = M1Shipped.Open("edendocfolders", "MR01");
            try
            {
                var lines = M1Shipped.Spec(documents, document, "M1MR01SPEC", "MR01SPEC");
                EdenPanels.SelectRow(lines, "id", line);
                EdenHost.Dialogs.Clear();
                Assert.Equal(new[] { "Okno dialogowe", "Wyślij mail", "Wyślij sms", "Skanowanie" }, Buttons(Folder(lines)));
                var shipments = M1Shipped.Spec(documents, document, "M1MR01WYS", "MR01WYS");
                EdenHost.Dialogs.Clear();
                Assert.Equal(new[] { "Okno dialogowe", "Wyślij mail", "Wyślij sms", "Skanowanie" }, Buttons(Folder(shipments)));
            }
            finally
            {
                documents.MyForm?.Dispose();
                EdenHost.Execute("DELETE FROM mg_velsavik_pozycje WHERE id = :l; DELETE FROM mg_velsavik WHERE id = :d; DELETE FROM mg_dowody WHERE id = :k",
                    "l", line, "d", document, "k", kind);
            }
        }

        [Fact]
        public void ProjectAndOfferFoldersCarryTheirOwnButtons()
        {
            EdenHost.Connect();
            var project = Id("INSERT INTO produkcja.projekt (rok_kal, status) VALUES (2033, 5)");
            var offer = Id("INSERT INTO produkcja.projekt_oferty (id_projekt, data) VALUES (:p, '2033-05-01')", "p", project);
            var projects = M1Shipped.Open("edenprojectfolders", "PRO00");
            try
            {
                EdenPanels.SelectRow(projects, "id", project);
                EdenHost.Dialogs.Clear();
                Assert.Equal(new[] { "Okno dialogowe", "Wyślij mail", "Udostępnij pliki" }, Buttons(Folder(projects)));
                var offers = M1Shipped.Spec(projects, project, "M1PRO00P", "PRO00P");
                EdenPanels.SelectRow(offers, "id", offer);
                EdenHost.Dialogs.Clear();
                Assert.Equal(new[] { "Okno dialogowe", "Zamień znaczniki", "Wstaw tabele", "Wyślij mail" }, Buttons(Folder(offers)));
            }
            finally
            {
                projects.MyForm?.Dispose();
                EdenHost.Execute("DELETE FROM produkcja.projekt_oferty WHERE id = :o; DELETE FROM produkcja.projekt WHERE id = :p", "o", offer, "p", project);
            }
        }
    }
}
