using System;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's purchase invoices register ZR01 and its lines ZAR01SPEC (AvZakup) on MMF1's purchase menu.</summary>
    [Collection("Eden")]
    public class F1PurchaseInvoiceRegisterTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        [Fact]
        public void Zr01RefusesEditingAPostedInvoiceAndCarriesAChangedGrossAmountToTheAdvance()
        {
            F1AlgorTests.LogIn();
            var posted = Id("INSERT INTO ks_faz (nr_dowodu, rok_fak, bloka_dekr, d_ksieg, kwota) VALUES ('FZ/ZAKS/1', 2026, true, '2026-03-01', 10)");
            var open = Id("INSERT INTO ks_faz (nr_dowodu, rok_fak, opis, kwota, kwota_zal) VALUES ('FZ/ZAL/1', 2026, 'Usługa', 100, 100)");
            var panel = F1AlgorTests.OpenPanel("MMF1ZR01", "ZR01");
            var controller = panel.ControlPanelController;

            // Editing (A06) a posted invoice.
            EdenPanels.SelectRow(panel, "id", posted);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; }, "OK");
            Assert.False(controller.IsEdit);
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Dekretowanych faktur nie można poprawiać !"), Dialogs());

            // An invoice settling an advance: its gross amount and date changed (the date's column rule marks
            // the record as not new) and saved; the save's A10 asks and carries the amount over.
            EdenPanels.SelectRow(panel, "id", open);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });
            Assert.True(controller.IsEdit, Dialogs());
            controller.SetCellValue("kwota", 150m);
            controller.SetCellValue("d_dowodu", new DateTime(2026, 3, 2));
            EdenPanels.WithAnswers(() => { controller.RunAlgorCv(3, "d_dowodu"); return true; });
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenPanels.WithAnswers(() => { controller.Save(panel); return true; }, "Yes");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            Assert.False(controller.IsEdit, Dialogs());
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Czy zmienić kwotę rozliczenia zaliczki?"), Dialogs());
            Assert.Equal("150.00 150.00 2026-03-02", EdenHost.Scalar("SELECT kwota || ' ' || kwota_zal || ' ' || d_dowodu FROM ks_faz WHERE id = :i", "i", open));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Zar01specRefusesLinesOfACancelledOrPostedInvoiceAndSumsTheGrossAmountOfAnOpenOne()
        {
            F1AlgorTests.LogIn();
            var cancelled = Id("INSERT INTO ks_faz (nr_dowodu, rok_fak, anul) VALUES ('FZ/ANUL/1', 2026, true)");
            var lines = Lines(cancelled);
            // Add (A04) on a cancelled invoice.
            EdenPanels.WithAnswers(() => { lines.ControlPanelController.AddNew(); return true; }, "OK");
            Assert.False(lines.ControlPanelController.IsEdit);
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Nie można dodawać pozycji do faktur anulowanych."), Dialogs());
            lines.MyForm.Dispose();

            var posted = Id("INSERT INTO ks_faz (nr_dowodu, rok_fak, bloka_dekr, d_ksieg) VALUES ('FZ/ZAKS/2', 2026, true, '2026-03-01')");
            var postedLine = Id("INSERT INTO ks_faz_poz (id_ks_faz, opis, k_netto, k_vat) VALUES (:f, 'Papier', 10, 2.3)", "f", posted);
            lines = Lines(posted);
            // Edit (A06) of a posted invoice's line.
            EdenPanels.SelectRow(lines, "id", postedLine);
            EdenPanels.WithAnswers(() => { lines.ControlPanelController.BeginEdit(); return true; }, "OK");
            Assert.False(lines.ControlPanelController.IsEdit);
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Nie można poprawiać pozycji faktur zadekretowanych."), Dialogs());
            lines.MyForm.Dispose();

            var invoice = Id("INSERT INTO ks_faz (nr_dowodu, rok_fak) VALUES ('FZ/OTW/1', 2026)");
            var line = Id("INSERT INTO ks_faz_poz (id_ks_faz, opis, k_netto, k_vat) VALUES (:f, 'Toner', 100, 23)", "f", invoice);
            lines = Lines(invoice);
            EdenPanels.SelectRow(lines, "id", line);
            var controller = lines.ControlPanelController;
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });
            Assert.True(controller.IsEdit, Dialogs());
            // Before the save (A09): the gross amount, net and VAT as typed.
            controller.SetCellValue("k_vat", 8m);
            EdenPanels.WithAnswers(() => { controller.RunAlgorAv(9); return true; });
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
            Assert.Equal(108m, Convert.ToDecimal(controller.GetCellValue("kwota")));
            controller.CancelEdit();
            lines.MyForm.Dispose();
        }

        private static MyControlPanel Lines(long invoice)
        {
            var invoices = F1AlgorTests.OpenPanel("MMF1ZR01", "ZR01");
            EdenPanels.SelectRow(invoices, "id", invoice);
            EdenPanels.Click(invoices, "F1ZR01POZ");
            Application.DoEvents();
            var lines = DalvofenBuilder.FindBottomControl(invoices.MyForm.TabControl.SelectedTab, "ZAR01SPEC") as MyControlPanel;
            Assert.NotNull(lines);
            EdenHost.Dialogs.Clear();
            return lines;
        }
    }
}
