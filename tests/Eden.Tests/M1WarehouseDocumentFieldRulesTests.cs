/*
 * Exercises three of MR01's field rules on documents the tests insert, running each rule through
 * Change in the way the grid does when a cell changes. Each test lists and selects its document on
 * MR01, clears the dialogs, changes one cell, and checks three things: the rule's result, its
 * message and the value left in the cell. The edit is then cancelled inside WithAnswers, so no
 * change is saved and any dialog that appears is answered.
 */
using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The warehouse documents' field rules (MR01_&lt;column&gt;, cv_algor on MR01's columns), run as the grid runs them when a cell changes.</summary>
    [Collection("Eden")]
    public class M1WarehouseDocumentFieldRulesTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>Edits the document's cell as the grid does: the rule's routine before (1) and after (2, 3) the value changes; returns the rule's result.</summary>
        private static bool Change(MyControlPanel panel, string column, object value, int after, params string[] answers)
        {
            var controller = panel.ControlPanelController;
            return EdenPanels.WithAnswers(() =>
            {
                controller.BeginEdit();
                // Routine 1 runs before the new value is set, as when the cell is entered.
                controller.RunAlgorCv(1, column);
                controller.SetCellValue(column, value);
                // result is set to true before the after-routine. A refusing rule turns it false,
                // and Change returns that value as Algor.Result.
                controller.Algor.DodajZmienna("result", true);
                controller.RunAlgorCv(after, column);
                return controller.Algor.Result;
            }, answers);
        }

        [Fact]
        public void Mr01NumerRefusesANumberAnotherDocumentOfItsTypeAndYearHas()
        {
            EdenHost.Connect();
            // Any existing document type will do; min(id) picks one.
            var type = EdenHost.Scalar("SELECT min(id) FROM mg_dowody");
            var store = Id("INSERT INTO mg_magazyny (magazyn) VALUES ('NR1')");
            // Number 7 is taken in 2026 and number 8 only in 2025, both for the same type and
            // warehouse as the edited 2026 document numbered 1.
            EdenHost.Execute("INSERT INTO mg_velsavik (id_mg_dowody, id_mg_magazyny, rok_kal, numer) VALUES (:t, :m, 2026, 7), (:t, :m, 2025, 8)", "t", type, "m", store);
            var document = Id("INSERT INTO mg_velsavik (id_mg_dowody, id_mg_magazyny, rok_kal, numer) VALUES (:t, :m, 2026, 1)", "t", type, "m", store);
            var panel = M1Shipped.Open("edenmr01nr", "MR01");
            M1Shipped.Listed(panel, document);
            EdenPanels.SelectRow(panel, "id", document);
            EdenHost.Dialogs.Clear();

            // Routine 2 refuses 7, returns false and names the number in its message.
            Assert.False(Change(panel, "numer", 7, 2));
            Assert.Contains("Numer dokumentu 7 jest już użyty", Dialogs);
            // Another year's number is free.
            EdenHost.Dialogs.Clear();
            Assert.True(Change(panel, "numer", 8, 2), Dialogs);
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.CancelEdit(); return true; });
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Mr01IdKontrPersoClearsAContractorBlockedForBookkeeping()
        {
            EdenHost.Connect();
            // The contractor is blocked for bookkeeping, and the person points at it.
            var blocked = EdenHost.Scalar("INSERT INTO kontr (skrot, blokada_ksi) VALUES ('ZABLOK', true) RETURNING id");
            var person = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k) RETURNING id", "k", blocked);
            var store = Id("INSERT INTO mg_magazyny (magazyn) VALUES ('KP1')");
            var document = Id("INSERT INTO mg_velsavik (numer, id_mg_magazyny, id_mg_dowody) VALUES (3, :m, (SELECT id FROM mg_dowody WHERE typdo = 'RWKOM'))", "m", store);
            var panel = M1Shipped.Open("edenmr01kp", "MR01");
            M1Shipped.Listed(panel, document);
            EdenPanels.SelectRow(panel, "id", document);
            EdenHost.Dialogs.Clear();

            // Choosing that person must show the contractor's short name with the block message
            // and clear the cell.
            Change(panel, "id_kontr_perso", person, 3);

            Assert.Contains("ZABLOK", Dialogs);
            Assert.Contains("jest zablokowany do księgowania", Dialogs);
            // An empty cell may come back as null or DBNull; ?? maps both to DBNull.
            Assert.Equal(DBNull.Value, panel.ControlPanelController.GetCellValue("id_kontr_perso") ?? DBNull.Value);
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.CancelEdit(); return true; });
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Mr01IdKontrPersoKeepsTheContractorOfADocumentOnAPurchaseInvoiceWhenABlockedOneIsPicked()
        {
            EdenHost.Connect();
            var blocked = EdenHost.Scalar("INSERT INTO kontr (skrot, blokada_ksi) VALUES ('ZABLOK2', true) RETURNING id");
            var person = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k) RETURNING id", "k", blocked);
            var own = Id("INSERT INTO kontr_perso (kp) VALUES ('K')");
            var store = Id("INSERT INTO mg_magazyny (magazyn) VALUES ('KP2')");
            // This document already has its own contractor person and id_ks_faz set.
            var document = Id("INSERT INTO mg_velsavik (numer, id_mg_magazyny, id_mg_dowody, id_kontr_perso, id_ks_faz) VALUES (4, :m, (SELECT id FROM mg_dowody WHERE typdo = 'RWKOM'), :p, 1)", "m", store, "p", own);
            var panel = M1Shipped.Open("edenmr01kpf", "MR01");
            M1Shipped.Listed(panel, document);
            EdenPanels.SelectRow(panel, "id", document);
            EdenHost.Dialogs.Clear();

            // The answers "OK", "OK" are ready for the rule's dialogs. The rule must refuse the
            // change and leave the document's own person in the cell.
            Change(panel, "id_kontr_perso", person, 3, "OK", "OK");

            Assert.Contains("Nie można zmienić kontrahenta", Dialogs);
            Assert.Equal(own, Convert.ToInt64(panel.ControlPanelController.GetCellValue("id_kontr_perso")));
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.CancelEdit(); return true; });
            panel.MyForm.Dispose();
        }
    }
}
