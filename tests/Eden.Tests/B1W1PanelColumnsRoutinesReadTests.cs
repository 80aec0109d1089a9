/*
 * These tests type into two panels and save, then read the database to see what the panels' save
 * rules let through. SavePrice selects a document row and sets its price cell, makes the form the
 * active window and focuses the grid, then saves with the dialog answered OK and resets the active
 * window. The first test stores a June document's price and has a May document's price refused,
 * then cancels the edit. The second logs in a user of firm PEC, adds an object to department D7 of
 * version 18, year 2031, and reads the lporz it was given. Both tests remove their rows in finally
 * blocks.
 */
using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Columns that panels' own save rules (A09) read, as a user types them: a document's price (WR01DOK), an object's place
    /// in its department (DS06, firm PEC).</summary>
    [Collection("Eden")]
    public class B1W1PanelColumnsRoutinesReadTests
    {
        /// <summary>
        /// The SQL is an INSERT; " RETURNING id" is appended, and the single value returned is
        /// converted to long.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>
        /// The dialogs are cleared after the row is chosen, so a test sees only the messages of
        /// this save.
        /// </summary>
        private static void SavePrice(MyControlPanel documents, long document, decimal price)
        {
            EdenPanels.SelectRow(documents, "id", document);
            EdenHost.Dialogs.Clear();
            EdenPanels.ChangeCell(documents, "cena", price);
            PanelAddTests.SetActiveWindow(documents.MyForm.Handle);
            documents.Grid.Focus();
            EdenPanels.Click(documents, "TBSTDSAVE", "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
        }

        [Fact]
        public void ADocumentsPriceIsStoredInTheWorkingMonthAndRefusedInAnArchivedOne()
        {
            W1ReportTests.LogIn();
            var typ = Id("INSERT INTO wp_typ_dokumentu (symbol, opera, typ) VALUES ('ZC121', '7', 'ZC')");
            // The register item is booked in year 2026, month 5; the two documents below are in
            // months 5 and 6.
            var item = Id("INSERT INTO wp_ewidencja (nr_inw, nazwa, cena, ilosc, rok, mc, rok_kal, mc_kal) VALUES ('W/121', 'Regał', 300, 1, 2026, 5, 2026, 5)");
            const string doc = "INSERT INTO wp_dokumenty (id_wp_ewidencja, id_wp_typ_dokumentu, opera, numer_dok, rok, mc, rok_kal, mc_kal, data, ilosc) " +
                "VALUES (:e, :t, '7', :n, 2026, :m, 2026, :m, :d, 1)";
            // May's document in month 5 is the one the save refuses, while June's in month 6 is
            // stored.
            var may = Id(doc, "e", item, "t", typ, "n", 1, "m", 5, "d", new DateTime(2026, 5, 20));
            var june = Id(doc, "e", item, "t", typ, "n", 2, "m", 6, "d", new DateTime(2026, 6, 3));
            var documents = W1ReportTests.OpenDocuments("edenwr01cena", item);
            try
            {
                SavePrice(documents, june, 40m);
                Assert.False(documents.ControlPanelController.IsEdit, string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal(40m, Convert.ToDecimal(EdenHost.Scalar("SELECT cena FROM wp_dokumenty WHERE id = :id", "id", june)));

                SavePrice(documents, may, 50m);
                Assert.Contains("Rok mc z miesiąca archiwalnego", string.Join(" | ", EdenHost.Dialogs));
                // The refused price is not written; cena of May's document stays NULL.
                Assert.Equal(true, EdenHost.Scalar("SELECT cena IS NULL FROM wp_dokumenty WHERE id = :id", "id", may));
                // The edit the refusal leaves open is cancelled, with its question answered OK.
                EdenPanels.WithAnswers(() => { documents.ControlPanelController.CancelEdit(); return true; }, "OK");
            }
            finally
            {
                documents.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM wp_dokumenty WHERE id_wp_typ_dokumentu = :t; DELETE FROM wp_typ_dokumentu WHERE id = :t", "t", typ);
            }
        }

        [Fact]
        public void Ds06GivesAnObjectOfFirmPecTheNextPlaceInItsDepartment()
        {
            // The new user belongs to firm PEC; the cleanup later removes that firm's iksys.nf_cnf
            // rows.
            EdenHost.LogInNewUser("edends06pec", "Beata Budżet", "Bud#2026zetB1", "Firma Budżetowa", "Nowy Sącz", "PEC", 1);
            EdenHost.Execute("INSERT INTO pr_deklaracja (wersja, tytul) VALUES (18, 'Plan PEC')");
            // The existing object of department D7 has lporz 4, so the new one in D7 is expected
            // to get 5.
            EdenHost.Execute("INSERT INTO sl_obiekt (rok, wersja, pozycja, nazwa, blokada, sub3, lporz) VALUES (2031, 18, 1, 'Obiekt P1', false, 'D7', 4)");
            var panel = EdenPanels.OpenModuleTab("MMMODB1", "MMB1DS06", "DS06");
            try
            {
                W1RegisterStocktakingTests.Type(panel, "wersja", "18");
                W1RegisterStocktakingTests.Type(panel, "rok", "2031");
                // Version 18 and year 2031 are typed first, then B1DS06WERSJA is clicked, before a
                // row is added.
                EdenPanels.Click(panel, "B1DS06WERSJA");
                EdenHost.Dialogs.Clear();
                PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                panel.Grid.Focus();
                EdenPanels.Click(panel, "TBSTDADD");
                EdenPanels.ChangeCell(panel, "pozycja", 2);
                EdenPanels.ChangeCell(panel, "nazwa", "Obiekt P2");
                EdenPanels.ChangeCell(panel, "sub3", "D7");
                EdenPanels.Click(panel, "TBSTDSAVE", "OK");
                Assert.True(!panel.ControlPanelController.IsEdit && EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal(5, EdenHost.Scalar("SELECT lporz FROM sl_obiekt WHERE nazwa = 'Obiekt P2'"));
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                panel.MyForm.Dispose();
                // The cleanup deletes both objects by name, the version's declaration and the
                // firm's configuration rows.
                EdenHost.Execute("DELETE FROM sl_obiekt WHERE nazwa IN ('Obiekt P1', 'Obiekt P2'); DELETE FROM pr_deklaracja WHERE tytul = 'Plan PEC'; DELETE FROM iksys.nf_cnf WHERE idfirm = 'PEC'");
            }
        }
    }
}
