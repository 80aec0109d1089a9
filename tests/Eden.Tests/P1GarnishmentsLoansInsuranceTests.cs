/*
 * Tests the garnishment (PR03), loan (PR04) and group insurance (PR05) panels. Each fact inserts
 * its own person, contract and target rows with INSERT … RETURNING id. It then opens the shipped
 * panel, selects the inserted row and either clicks a tool-strip button with scripted dialog
 * answers or edits the row through the panel's controller. Results are read back from the database
 * or the grid. EdenHost.Dialogs is cleared before a click, so each Assert.Contains sees only the
 * messages from the clicks that follow.
 */
using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's garnishments (PR03), loans (PR04) and group insurance (PR05) under Płace: their archive buttons and field rules.</summary>
    [Collection("Eden")]
    public class P1GarnishmentsLoansInsuranceTests
    {
        [Fact]
        public void Bpr03sAndBpr05sMoveTheChosenRecordToTheArchiveAndBackOnlyWhenConfirmed()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Wrona', 'Jan') RETURNING id");
            var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (:p) RETURNING id", "p", person);
            var seizure = EdenHost.Scalar("INSERT INTO pl_komornik (id_ka_perso, zlepr, status) VALUES (:p, 'P', false) RETURNING id", "p", person);
            var insurance = EdenHost.Scalar("INSERT INTO pl_sk_ubez (id_ka_umowy, kod, status) VALUES (:u, 'U1', false) RETURNING id", "u", contract);
            // Packs both columns into one string as "status:icolor", with '-' for a NULL icolor,
            // so a fresh row reads "false:-".
            Func<string, object, string> state = (table, id) => Convert.ToString(EdenHost.Scalar("SELECT status || ':' || coalesce(icolor::text, '-') FROM " + table + " WHERE id = :id", "id", id));

            var panel = P1PanelTests.OpenShipped("edenpr03", "PR03");
            EdenPanels.SelectRow(panel, "id", seizure);
            EdenHost.Dialogs.Clear();
            // Answering No to the confirmation leaves the row untouched: status still false and
            // icolor still NULL.
            EdenPanels.Click(panel, "TBPR03BPR03S", "No");
            Assert.Equal("false:-", state("pl_komornik", seizure));
            // Yes confirms the move and OK dismisses the message that reports it.
            EdenPanels.Click(panel, "TBPR03BPR03S", "Yes", "OK");
            // An open garnishment (no end date) goes to the archive in colour 11; back again, colour 0.
            Assert.Equal("true:11", state("pl_komornik", seizure));
            Assert.Contains("Zapis o Wrona Jan został przeniesiony do archiwum", string.Join(" | ", EdenHost.Dialogs));
            // The same row is selected again before the second click, which moves the archived
            // garnishment back out.
            EdenPanels.SelectRow(panel, "id", seizure);
            EdenPanels.Click(panel, "TBPR03BPR03S", "Yes", "OK");
            Assert.Equal("false:0", state("pl_komornik", seizure));
            panel.MyForm.Dispose();

            panel = P1PanelTests.OpenShipped("edenpr05", "PR05");
            EdenPanels.SelectRow(panel, "id", insurance);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBPR05BPR05S", "Yes", "OK");
            Assert.Equal("true:11", state("pl_sk_ubez", insurance));
            // PR05's message puts the first name before the surname, unlike PR03's "Wrona Jan".
            Assert.Contains("Zapis dla Jan Wrona został przeniesiony do archiwum", string.Join(" | ", EdenHost.Dialogs));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bpr04sClosesALoanWithDebtLeftOnlyAfterASecondConfirmation()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Sowa', 'Iga') RETURNING id");
            var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (:p) RETURNING id", "p", person);
            var loan = EdenHost.Scalar("INSERT INTO ka_pozyczki (id_ka_umowy, k_zadluzenia, status) VALUES (:u, 120.50, false) RETURNING id", "u", contract);
            Func<object> status = () => EdenHost.Scalar("SELECT status FROM ka_pozyczki WHERE id = :id", "id", loan);
            var panel = P1PanelTests.OpenShipped("edenpr04", "PR04");
            EdenPanels.SelectRow(panel, "id", loan);
            EdenHost.Dialogs.Clear();

            // Yes confirms the status change, but the row's debt of 120.50 raises a second
            // question; answering No there keeps status false.
            EdenPanels.Click(panel, "TBPR04BPR04S", "Yes", "No");
            Assert.Equal(false, status());
            Assert.Contains("Kwota zadłużenia nie jest równa 0 - kontynuować ?", string.Join(" | ", EdenHost.Dialogs));

            // Yes to both questions, then OK, closes the loan even though the debt is not zero.
            EdenPanels.Click(panel, "TBPR04BPR04S", "Yes", "Yes", "OK");
            Assert.Equal(true, status());
            Assert.Contains("Czy zmienić status pożyczki dla Sowa Iga ?", string.Join(" | ", EdenHost.Dialogs));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void ThePersonsAndTheContractsFieldRulesFillTheRowsNames()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Czajka', 'Ola') RETURNING id");
            var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (:p) RETURNING id", "p", person);
            // These rows carry no person or contract, so the names can only come from the field
            // rules run below.
            var seizure = EdenHost.Scalar("INSERT INTO pl_komornik (status) VALUES (false) RETURNING id");
            var insurance = EdenHost.Scalar("INSERT INTO pl_sk_ubez (kod) VALUES ('U2') RETURNING id");

            var panel = P1PanelTests.OpenShipped("edenpr03cv", "PR03");
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", seizure);
            // The dialog log serves as the failure message, so any prompt that blocked edit mode
            // shows up if IsEdit stays false.
            Assert.True(EdenPanels.WithAnswers(() => { controller.BeginEdit(); return controller.IsEdit; }), string.Join(" | ", EdenHost.Dialogs));
            controller.SetCellValue("id_ka_perso", person);
            // Runs the field rule for id_ka_perso after the value is set; it fills nazwisko and
            // imie from that person.
            EdenPanels.WithAnswers(() => { controller.RunAlgorCv(3, "id_ka_perso"); return true; });
            Assert.Equal("Czajka Ola", controller.GetCellValue("nazwisko") + " " + controller.GetCellValue("imie"));
            // Cancelling the edit discards the filled names instead of saving them to the inserted
            // row.
            EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
            panel.MyForm.Dispose();

            panel = P1PanelTests.OpenShipped("edenpr05cv", "PR05");
            controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", insurance);
            Assert.True(EdenPanels.WithAnswers(() => { controller.BeginEdit(); return controller.IsEdit; }), string.Join(" | ", EdenHost.Dialogs));
            controller.SetCellValue("id_ka_umowy", contract);
            // On PR05 the rule starts from the contract and reaches the same person through
            // ka_umowy.id_ka_perso.
            EdenPanels.WithAnswers(() => { controller.RunAlgorCv(3, "id_ka_umowy"); return true; });
            Assert.Equal("Czajka Ola", controller.GetCellValue("nazwisko") + " " + controller.GetCellValue("imie"));
            EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
            panel.MyForm.Dispose();
        }
    }
}
