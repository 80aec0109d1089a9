/*
 * Three tests on a connected host open shipped panels and check what a user would see: which
 * tool-strip buttons are available, the text a report spools, and the file a picture box shows.
 * The print and photo tests seed rows, and a folder and a file, before opening the panel, and
 * their finally blocks dispose the form before deleting what was seeded.
 */
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The requisitions MR06 on the form the M1 menu's item "Magazyn" opens, titled "Magazyn", and the
    /// subscription order's print POLWYDAB on SR04, the harness project's photo on PRO11B (272_m1_requisitions_warehouse_form.sql).</summary>
    [Collection("Eden")]
    public class M1RequisitionsWarehouseFormTests
    {
        /// <summary>
        /// Single throws when the name is absent or appears on two strips, so a renamed or
        /// duplicated button fails the test instead of reading as hidden.
        /// </summary>
        private static bool Shown(MyControlPanel panel, string button) =>
            panel.ToolStrips.SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Name == button).Available;

        [Fact]
        public void Mr06ShowsTheWarehousesButtonsOnlyOnTheMagazynForm()
        {
            var requisitions = M1Shipped.Open("edenmr06mag", "MR06");
            try
            {
                Assert.True(Shown(requisitions, "BMR06FG1"));
                Assert.False(Shown(requisitions, "BMR06FG3"));
                Assert.False(Shown(requisitions, "BMR06FC4"));
                // The first form is disposed before requisitions is reassigned, because the
                // finally disposes only the panel the variable holds last.
                requisitions.MyForm.Dispose();

                // Opened from the TBMAGAZYN module's MMMR06 item, the form is titled Magazyn, read
                // from its :nazFormatki view field, and the three buttons swap.
                requisitions = EdenPanels.OpenModuleTab("TBMAGAZYN", "MMMR06", "MR06");
                Assert.Equal("Magazyn", requisitions.MyForm.ReadView(":nazFormatki"));
                Assert.False(Shown(requisitions, "BMR06FG1"));
                Assert.True(Shown(requisitions, "BMR06FG3"));
                Assert.True(Shown(requisitions, "BMR06FC4"));
            }
            finally
            {
                requisitions.MyForm.Dispose();
            }
        }
    
        [Fact]
        public void PolwydabPrintsTheSubscriptionOrdersPeriodOfMonths()
        {
            EdenHost.Connect();
            var item = System.Convert.ToInt64(EdenHost.Scalar("INSERT INTO mg_slin (indek, nazwa) VALUES ('S3', 'Abonament') RETURNING id"));
            // The order runs from 2026-03-01 to 2026-05-31, and the print gives each end as month
            // and year: 03 - 2026 and 05 - 2026.
            var order = EdenHost.Scalar("INSERT INTO mg_rej_ab (numer, rok, data, d_od, d_do, id_mg_slin, ilosc, nr_rejestracyjne) " +
                "VALUES (7, 2026, DATE '2026-02-20', DATE '2026-03-01', DATE '2026-05-31', :s, 2, 'KR 1234') RETURNING id", "s", item);
            var panel = M1Shipped.Open("edenpolwydab", "SR04");
            try
            {
                EdenPanels.SelectRow(panel, "id", order);
                var printer = EdenPanels.RunReportItem(panel, "M1POLWYDAB", false);
                Assert.DoesNotContain(EdenHost.Dialogs, d => d.Contains("Błąd"));
                // Pages are taken in key order and their lines joined with "|", so one Contains
                // searches every page and the whole text serves as the failure message.
                var texts = string.Join("|", printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value));
                Assert.True(texts.Contains("na m-ce 03 - 2026 do 05 - 2026"), texts);
                Assert.Contains("KR 1234", texts);
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_rej_ab WHERE id = :o; DELETE FROM mg_slin WHERE id = :s", "o", order, "s", item);
            }
        }
    
        [Fact]
        public void Pro11bShowsTheChosenProjectsPhotoFromItsFolder()
        {
            EdenHost.Connect();
            var folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "edenpro11b");
            System.IO.Directory.CreateDirectory(folder);
            // The file name is the first project's nr_klient, K-77, with .JPG; the second project,
            // K-78, points at the same folder but has no file there.
            var photo = System.IO.Path.Combine(folder, "K-77.JPG");
            using (var bitmap = new System.Drawing.Bitmap(4, 4)) bitmap.Save(photo, System.Drawing.Imaging.ImageFormat.Jpeg);
            var with = EdenHost.Scalar("INSERT INTO produkcja.wiazki_projekt (nr_projekt, nr_klient, path_folder_projekt) VALUES ('PF-1', 'K-77', :f) RETURNING id", "f", folder);
            var without = EdenHost.Scalar("INSERT INTO produkcja.wiazki_projekt (nr_projekt, nr_klient, path_folder_projekt) VALUES ('PF-2', 'K-78', :f) RETURNING id", "f", folder);
            var projects = M1Shipped.Open("edenpro11b", "PRO11B");
            try
            {
                EdenPanels.SelectRow(projects, "id", with);
                // Routine 3 of PRO11B is run after each selection to point the picture box at the
                // selected project's photo.
                EdenPanels.RunAlgor(projects, "PRO11B", 3);
                var box = (PictureBox)projects.PictureBox.Controls["pictureBox"];
                Assert.Equal(photo, box.ImageLocation);
                EdenPanels.SelectRow(projects, "id", without);
                EdenPanels.RunAlgor(projects, "PRO11B", 3);
                Assert.Equal("", box.ImageLocation);
            }
            finally
            {
                projects.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM produkcja.wiazki_projekt WHERE id IN (:a, :b)", "a", with, "b", without);
                System.IO.Directory.Delete(folder, true);
            }
        }
    }
}
