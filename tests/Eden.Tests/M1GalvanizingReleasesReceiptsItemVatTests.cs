using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The galvanizing releases OCR05 and receipts OCR02 (their own rules) and the items' VAT rate change BMS01VAT on MS01.</summary>
    [Collection("Eden")]
    public class M1GalvanizingReleasesReceiptsItemVatTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        private static long Count(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql, nameValuePairs));

        [Fact]
        public void Ocr05AddsOnlyInAChosenYearRefusesAnApprovedReleaseAndAContractorChangeOnceLinesAreReleased()
        {
            EdenHost.Connect();
            var first = Id("INSERT INTO kontr_perso (kp) VALUES ('1')");
            var other = Id("INSERT INTO kontr_perso (kp) VALUES ('2')");
            var approved = Id("INSERT INTO ocynk.oc_wydanie (id_kontr_perso, numer, rok_kal, icolor) VALUES (:k, 901, 2026, NULL)", "k", first);
            var open = Id("INSERT INTO ocynk.oc_wydanie (id_kontr_perso, numer, rok_kal, icolor) VALUES (:k, 902, 2026, 8)", "k", first);
            EdenHost.Execute("INSERT INTO ocynk.oc_wydanie_spec (id_oc_wydanie) VALUES (:w)", "w", open);
            var panel = M1Shipped.Open("edenocr05", "OCR05");
            var controller = panel.ControlPanelController;
            try
            {
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { controller.AddNew(); return true; }, "OK");
                Assert.Contains("Nie można dodawać wydania towaru. Najpierw wybierz właściwy rok", Dialogs);
                Assert.False(controller.IsEdit);
                ((ToolStripComboBox)EdenPanels.FindItem(panel, "OCR05_rok_kal")).ComboBox.SelectedValue = "2025";
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { controller.AddNew(); return true; }, "OK");
                Assert.True(controller.IsEdit, Dialogs);
                Assert.Equal(2025, Convert.ToInt32(controller.GetCellValue("rok_kal")));
                controller.CancelEdit();

                EdenPanels.SelectRow(panel, "id", approved);
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; }, "OK");
                Assert.Contains("Wydanie towaru zatwierdzone - nie można poprawiać", Dialogs);
                Assert.False(controller.IsEdit);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBSTDDELETE", "Yes", "OK");
                Assert.Contains("Wydanie towaru zatwierdzone - nie można kasować", Dialogs);
                Assert.Equal(1L, Count("SELECT count(*) FROM ocynk.oc_wydanie WHERE id = :id", "id", approved));

                // An open release with a released line keeps its contractor.
                EdenPanels.SelectRow(panel, "id", open);
                controller.BeginEdit();
                Assert.True(controller.IsEdit, Dialogs);
                controller.SetCellValue("id_kontr_perso", other);
                // The save's own check (routine 9, run directly: a save needs the window manager's active form under Mono).
                EdenHost.Dialogs.Clear();
                controller.Algor.DodajZmienna("result", true);
                EdenPanels.RunAlgor(panel, "OCR05", 9, "OK");
                Assert.False(controller.Algor.Result);
                Assert.Contains("Zmiana kontrahenta niemożliwa  - są już odnotowane wydane pozycje", Dialogs);
                controller.CancelEdit();
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ocynk.oc_wydanie_spec WHERE id_oc_wydanie = :o; DELETE FROM ocynk.oc_wydanie WHERE id IN (:a, :o)", "a", approved, "o", open);
            }
        }

        [Fact]
        public void Ocr02RefusesDeletingAnApprovedReceiptAndDeletesAShipmentsReceiptWithItsLinesUnmarkingTheShipment()
        {
            EdenHost.Connect();
            var shipment = Id("INSERT INTO dane.kra_to_dki_wysylki (data_pz, osoba_pz) VALUES ('2026-05-04', 'Jan')");
            var approved = Id("INSERT INTO ocynk.oc_przyjecie (numer, rok_kal, icolor, id_kontr_perso) VALUES (801, 2026, NULL, 8)");
            var shipped = Id("INSERT INTO ocynk.oc_przyjecie (numer, rok_kal, icolor, id_kr_wysylki, id_kontr_perso) VALUES (802, 2026, 8, :s, 9)", "s", shipment);
            EdenHost.Execute("INSERT INTO ocynk.oc_przyjecie_spec (id_oc_przyjecie, lporz) VALUES (:p, 1), (:p, 2)", "p", shipped);
            var panel = M1Shipped.Open("edenocr02", "OCR02");
            try
            {
                EdenPanels.SelectRow(panel, "id", approved);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBSTDDELETE", "Yes", "OK");
                Assert.Contains("Przyjęcie towaru zatwierdzone - nie można kasować", Dialogs);
                Assert.Equal(1L, Count("SELECT count(*) FROM ocynk.oc_przyjecie WHERE id = :id", "id", approved));

                EdenPanels.SelectRow(panel, "id", shipped);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBSTDDELETE", "Yes", "Yes");
                Assert.Contains("Przyjęcie towaru z wysyłki - czy na pewno skasować", Dialogs);
                Assert.Equal(0L, Count("SELECT count(*) FROM ocynk.oc_przyjecie WHERE id = :id", "id", shipped));
                Assert.Equal(0L, Count("SELECT count(*) FROM ocynk.oc_przyjecie_spec WHERE id_oc_przyjecie = :id", "id", shipped));
                Assert.Equal(1L, Count("SELECT count(*) FROM dane.kra_to_dki_wysylki WHERE id = :id AND data_pz IS NULL AND osoba_pz IS NULL", "id", shipment));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ocynk.oc_przyjecie_spec WHERE id_oc_przyjecie = :s; DELETE FROM ocynk.oc_przyjecie WHERE id IN (:a, :s); DELETE FROM dane.kra_to_dki_wysylki WHERE id = :w",
                    "a", approved, "s", shipped, "w", shipment);
            }
        }

        [Fact]
        public void Bms01vatChangesTheChosenItemsOldRateToTheNewAndRefusesWithNoneChosen()
        {
            EdenHost.Connect();
            var v8 = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('Q8', 8)");
            var v23 = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('Q23', 23)");
            var v5 = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('Q5', 5)");
            var panel = M1Shipped.Open("edenbms01vat", "MS01");
            var aslin = ((ToolStripComboBox)EdenPanels.FindItem(panel, "MS01_id_mg_aslin")).ComboBox.SelectedValue;
            var a = Id("INSERT INTO mg_slin (id_mg_aslin, indek, nazwa, id_sl_vat, statu) VALUES (:s, 'VQ-1', 'A', :v, false)", "s", aslin, "v", v8);
            var b = Id("INSERT INTO mg_slin (id_mg_aslin, indek, nazwa, id_sl_vat, statu) VALUES (:s, 'VQ-2', 'B', :v, false)", "s", aslin, "v", v5);
            var c = Id("INSERT INTO mg_slin (id_mg_aslin, indek, nazwa, id_sl_vat, statu) VALUES (:s, 'VQ-3', 'C', :v, false)", "s", aslin, "v", v8);
            try
            {
                panel.ControlPanelController.ReloadData(true, true);
                panel.Grid.Selections.Clear();
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "M1BMS01VAT", "Yes", "OK");
                Assert.Contains("Nie zaznaczono żadnego indeksu.", Dialogs);

                panel.Grid.Selections.Clear();
                foreach (var id in new[] { a, b })
                {
                    EdenPanels.SelectRow(panel, "id", id);
                    panel.Grid.Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(panel.Grid.Binder.PositionToRowIndex(panel.ControlPanelController.Position)), true);
                }
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "M1BMS01VAT", "Yes", "Q8", "OK", "Q23", "OK");
                Assert.Contains("Zmiana zakończona.", Dialogs);
                // Only a chosen item of the old rate changes.
                Assert.Equal(v23, Convert.ToInt64(EdenHost.Scalar("SELECT id_sl_vat FROM mg_slin WHERE id = :i", "i", a)));
                Assert.Equal(v5, Convert.ToInt64(EdenHost.Scalar("SELECT id_sl_vat FROM mg_slin WHERE id = :i", "i", b)));
                Assert.Equal(v8, Convert.ToInt64(EdenHost.Scalar("SELECT id_sl_vat FROM mg_slin WHERE id = :i", "i", c)));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_slin WHERE id IN (:a, :b, :c); DELETE FROM sl_vat WHERE id IN (:x, :y, :z)", "a", a, "b", b, "c", c, "x", v8, "y", v23, "z", v5);
            }
        }
    }
}
