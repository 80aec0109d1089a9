/*
 * Checks P1 jobs run on a panel or a module form as a user would run them: a certificate field
 * rule, generating planned schedules, filling a Word template, exporting PIT-11 XML files, adding
 * an employee to the contractors, a correction check, and assigning a person to a contract. Each
 * test seeds rows with SQL through EdenHost, drives the panel with selections, clicks, controller
 * calls and canned dialog answers, then asserts on the dialog texts, the rule's Result, table
 * contents or the files written. Where a test checks Result twice, it sets it back to true between
 * runs so a leftover false from the first run cannot pass for the second.
 */
using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's jobs beyond P1AlgorTests and P1PanelTests, run on a panel or a form as the program runs them.</summary>
    [Collection("Eden")]
    public class P1StaffAndPayrollTests
    {
        [Fact]
        public void Hr01d1cRefusesACertificateThatExpiresBeforeItsExam()
        {
            EdenHost.Connect();
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Wilk', 'Ida') RETURNING id");
            // wrong expires one day before its exam; right expires on the exam's day, which must
            // pass, so an equal date counts as valid.
            var wrong = EdenHost.Scalar("INSERT INTO ka_ew_swiad (id_ka_perso, d_egzamin, d_waznosci) VALUES (:p, DATE '2026-05-10', DATE '2026-05-09') RETURNING id", "p", perso);
            var right = EdenHost.Scalar("INSERT INTO ka_ew_swiad (id_ka_perso, d_egzamin, d_waznosci) VALUES (:p, DATE '2026-05-10', DATE '2026-05-10') RETURNING id", "p", perso);
            // The expiry date's column runs its field rule (HR01D1C_d_waznosci) when the cell is left.
            var panel = P1PanelTests.OpenShipped("edenhr1cp1", "HR01D1C");
            var controller = panel.ControlPanelController;

            EdenPanels.SelectRow(panel, "id", wrong);
            EdenHost.Dialogs.Clear();
            // Runs the expiry field's routine 2, the check made when the cell is left; it must
            // give a message and set Result false.
            EdenPanels.WithAnswers(() => { controller.RunAlgorCv(2, "d_waznosci"); return true; });
            Assert.True(string.Join(" | ", EdenHost.Dialogs).Contains("'Data ważności' nie może być wcześniejsza od 'Data egazminu'"), string.Join(" | ", EdenHost.Dialogs));
            Assert.False(controller.Algor.Result);

            // Expiring on the exam's day passes without a message.
            EdenPanels.SelectRow(panel, "id", right);
            // Resets Result to true, because the previous run left it false; the assert below then
            // shows the rule did not set it false.
            controller.Algor.DodajZmienna("result", true);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { controller.RunAlgorCv(2, "d_waznosci"); return true; });
            Assert.Empty(EdenHost.Dialogs);
            Assert.True(controller.Algor.Result);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bhh04GeneratesTheMonthsPlannedSchedulesKeepingTheEarlierOnesWhenNotToOverwrite()
        {
            EdenHost.Connect();
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            var planned = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (NULL) RETURNING id");
            var unplanned = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (NULL) RETURNING id");
            // planned already has a June schedule marked 'ręczny' and a May one; unplanned has
            // none, so it gets a generated June row.
            EdenHost.Execute("INSERT INTO ka_harmpla (id_ka_umowy, rok, mc, oddzial) VALUES (:u, 2026, 6, 'ręczny'), (:u, 2026, 5, 'maj')", "u", planned);
            var form = P1PanelTests.OpenModule("edenbhhp1");
            EdenHost.Dialogs.Clear();

            // Generate: Yes; overwrite the month's schedule made earlier: No.
            P1PanelTests.ClickMenu(form, "MMP1BHH04", "Yes", "No", "OK");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            // The (1) counts the single earlier June schedule, planned's.
            Assert.True(dialogs.Contains("Czy nadpisać wcześniej wygenerowane harmonogramy (1) ?") && dialogs.Contains("Przepisanie zakończone"), dialogs);
            // planned keeps its own June row and its May row is untouched, because the overwrite
            // was refused.
            Assert.Equal("5:maj 6:ręczny", EdenHost.Scalar("SELECT string_agg(mc || ':' || coalesce(oddzial, ''), ' ' ORDER BY mc) FROM ka_harmpla WHERE id_ka_umowy = :u", "u", planned));
            // unplanned gets one new June row with an empty oddzial, summarized as "6:".
            Assert.Equal("6:", EdenHost.Scalar("SELECT string_agg(mc || ':' || coalesce(oddzial, ''), ' ') FROM ka_harmpla WHERE id_ka_umowy = :u", "u", unplanned));
            form.Dispose();
        }

        [Fact]
        public void Hr11wdruFillsTheChosenWordTemplateWithTheContractsValues()
        {
            EdenHost.Connect();
            // A fresh folder with a unique name keeps the template apart from other runs' files.
            var dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "edenwdru" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            var template = System.IO.Path.Combine(dir, "umowa.doc");
            var doc = new Syncfusion.DocIO.DLS.WordDocument();
            // The template's placeholders are filled from the person, the contract and the print's
            // d_oblicz.
            doc.AddSection().AddParagraph().AppendText("Umowa z <<nazwisko>> <<imie>> od <<d_start>>, stan na <<data>>.");
            doc.Save(template);
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Nowak', 'Jan') RETURNING id");
            var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2026-02-01') RETURNING id", "p", perso);
            // The print row points at the template file and sets d_oblicz 2026-06-30, which fills
            // <<data>>.
            var print = EdenHost.Scalar("INSERT INTO ka_wydruki (id_ka_umowy, sciezka, d_oblicz) VALUES (:u, :s, DATE '2026-06-30') RETURNING id", "u", contract, "s", template);
            // The contract panel and, as its specification, the contract's prints.
            var master = P1PanelTests.OpenShipped("edenwdrp1", "HR11T");
            var form = master.MyForm;
            EdenPanels.SelectRow(master, "id", contract);
            EdenPanels.Click(master, "TBHR11TWYDRUKI");
            var prints = master.SpecChildPanel.OfType<Eden.Src.Gui.Controls.MyControlPanel>().Single(p => p.Name == "HR11WT");
            EdenPanels.SelectRow(prints, "id", print);
            // Remembers the .doc files already in the temp folder so only files written by the
            // print are read afterwards.
            var before = new System.Collections.Generic.HashSet<string>(System.IO.Directory.GetFiles(System.IO.Path.GetTempPath(), "*.doc"));
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(prints, "TBHR11WDRU");

            // The filled copy is saved as a new .doc in the temporary folder (and handed to the viewer).
            var files = System.IO.Directory.GetFiles(System.IO.Path.GetTempPath(), "*.doc").Where(f => !before.Contains(f)).ToList();
            // Each new file's text is its paragraphs' texts joined by new lines.
            var written = files.Select(f => string.Join("\n", new Syncfusion.DocIO.DLS.WordDocument(f).Sections.SelectMany(x => x.Paragraphs).Select(x => x.Text))).ToList();
            // Deletes every new .doc together with its .tmp sibling so nothing is left in the
            // shared temp folder.
            files.ForEach(f => { System.IO.File.Delete(f); System.IO.File.Delete(System.IO.Path.ChangeExtension(f, ".tmp")); });
            // Dates are written as day.month.year: d_start 2026-02-01 becomes 01.02.2026 and
            // d_oblicz becomes 30.06.2026.
            Assert.True(written.Contains("Umowa z Nowak Jan od 01.02.2026, stan na 30.06.2026."), string.Join(" | ", written) + " / " + string.Join(" | ", EdenHost.Dialogs));
            // Only the hand-over to a viewer may fail (Process.Start of the .doc: none on a test machine).
            Assert.True(EdenHost.Dialogs.Count <= 1 && EdenHost.Dialogs.All(d => d.Contains("HR11WDRU,0")), string.Join(" | ", EdenHost.Dialogs));
            System.IO.Directory.Delete(dir, true);
            form.Dispose();
        }

        [Fact]
        public void Pit11expxmlWritesEachSavedAndValidatedDeclarationToItsPeselsFile()
        {
            EdenHost.Connect();
            var dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "edenpit" + Guid.NewGuid().ToString("N"));
            // Leaves a single export path row, the folder the export must write to.
            EdenHost.Execute("DELETE FROM pl_pit11_export");
            EdenHost.Execute("INSERT INTO pl_pit11_export (sciezka) VALUES (:s)", "s", dir);
            // Declarations are stored as Base64 of their UTF-8 XML, which the export decodes
            // before writing.
            Func<string, string> base64 = xml => Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(xml));
            // This row has a PESEL and is saved and validated, so it is written under its PESEL.
            var kept = EdenHost.Scalar("INSERT INTO pl_pit11_2013 (pesel, save, waliduj, deklaracja) VALUES ('90010112345', true, true, :d) RETURNING id", "d", base64("<Deklaracja>Kowalska Łucja</Deklaracja>"));
            // This row has no PESEL; it is still exported, under the pesel_empty_ prefix.
            var nopesel = EdenHost.Scalar("INSERT INTO pl_pit11_2013 (pesel, save, waliduj, deklaracja) VALUES (NULL, true, true, :d) RETURNING id", "d", base64("<Deklaracja>Bez PESEL</Deklaracja>"));
            // This row is not validated, so no file may be written for it.
            EdenHost.Execute("INSERT INTO pl_pit11_2013 (pesel, save, waliduj, deklaracja) VALUES ('85050554321', true, false, :d)", "d", base64("<Deklaracja>niewalidna</Deklaracja>"));
            var panel = P1PanelTests.OpenShipped("edenpitp1", "PIT11T");
            // The PIT-11 form's own panel script (PA09B) names the declarations' table so.
            panel.ControlPanelController.Algor.DodajZmienna("TabelaDeklaracji", "pl_pit11_2013");
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "TBPIT11EXPXML", "Yes");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            // The confirmation must be the only message: no error and no closing dialog.
            Assert.True(dialogs.Contains("Czy wykonać eksport PIT-ów ?") && EdenHost.Dialogs.Count == 1, dialogs);
            // Files are named PESEL_id.XML, or pesel_empty_id.XML without a PESEL; ordinal sorting
            // puts the digit-led name first.
            Assert.Equal(new[] { "90010112345_" + kept + ".XML", "pesel_empty_" + nopesel + ".XML" },
                System.IO.Directory.GetFiles(dir).Select(System.IO.Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal));
            // The decoded XML is written back whole, and its non-ASCII letter must come back
            // unchanged.
            Assert.Equal("<Deklaracja>Kowalska Łucja</Deklaracja>", System.IO.File.ReadAllText(System.IO.Path.Combine(dir, "90010112345_" + kept + ".XML")));
            System.IO.Directory.Delete(dir, true);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bhr01zAddsTheChosenEmployeeToTheContractorsOnlyWhenNotAlreadyThere()
        {
            EdenHost.Connect();
            // adam is an employee with no zlec value; ewa already has zlec 'A', the archived
            // contractors.
            var adam = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('P1-0001', 'Zięba', 'Adam', 'P') RETURNING id");
            var ewa = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac, zlec) VALUES ('P1-0002', 'Bąk', 'Ewa', 'P', 'A') RETURNING id");
            var panel = P1PanelTests.OpenShipped("edenzlcp1", "HR01");
            EdenPanels.SelectRow(panel, "id", adam);
            EdenHost.Dialogs.Clear();

            // Yes confirms the addition and OK closes the message that it was done.
            EdenPanels.Click(panel, "TBHR01BHR01Z", "Yes", "OK");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Czy dopisać pracownika P1-0001 Zięba Adam do zleceniobiorców?") && dialogs.Contains("Pracownik P1-0001 Zięba Adam został dopisany do zleceniobiorców"), dialogs);
            // The addition sets adam's zlec to 'P'.
            Assert.Equal("P", EdenHost.Scalar("SELECT zlec FROM ka_perso WHERE id = :id", "id", adam));

            // One already among the archived contractors is told so and stays there.
            EdenPanels.SelectRow(panel, "id", ewa);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBHR01BHR01Z", "Yes", "OK");
            dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Pracownik P1-0002 Bąk Ewa jest już w zleceniobiorcach Archiwum"), dialogs);
            // ewa's zlec stays 'A': the job reports it and changes nothing.
            Assert.Equal("A", EdenHost.Scalar("SELECT zlec FROM ka_perso WHERE id = :id", "id", ewa));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Pa12RefusesACorrectionOfBothContractKindsAndUndoesOneAlreadyWrittenToTheArchive()
        {
            EdenHost.Connect();
            var umowy = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (NULL) RETURNING id");
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowa (id_ka_umowy) VALUES (:u) RETURNING id", "u", umowy);
            var archived = EdenHost.Scalar("INSERT INTO pl_bparch (id_ka_umowy) VALUES (:u) RETURNING id", "u", umowy);
            var other = EdenHost.Scalar("INSERT INTO pl_bparch (id_ka_umowy) VALUES (:u) RETURNING id", "u", umowy);
            // both refers to both the ka_umowy row and the ka_umowa row, which the check must
            // refuse.
            var both = EdenHost.Scalar("INSERT INTO pl_bparch_kor (id_ka_umowy, id_ka_umowa) VALUES (:u, :a) RETURNING id", "u", umowy, "a", umowa);
            // written refers to the archive row archived, which the check must delete while
            // leaving other.
            var written = EdenHost.Scalar("INSERT INTO pl_bparch_kor (id_ka_umowa, id_pl_bparch) VALUES (:a, :b) RETURNING id", "a", umowa, "b", archived);
            var panel = P1PanelTests.OpenShipped("edenkorp1", "PA12");
            var controller = panel.ControlPanelController;

            // The check before a correction is saved (routine 9).
            EdenPanels.SelectRow(panel, "id", both);
            EdenHost.Dialogs.Clear();
            // Runs routine 9 of PA12 on the selected row, with "OK" answering its message.
            EdenPanels.RunAlgor(panel, "PA12", 9, "OK");
            Assert.True(string.Join(" | ", EdenHost.Dialogs).Contains("Nie można wybrać jednocześnie obydwu rodzajów umów"), string.Join(" | ", EdenHost.Dialogs));
            Assert.False(controller.Algor.Result);

            EdenPanels.SelectRow(panel, "id", written);
            // Resets Result to true, because the previous run left it false.
            controller.Algor.DodajZmienna("result", true);
            EdenHost.Dialogs.Clear();
            EdenPanels.RunAlgor(panel, "PA12", 9, "OK");
            Assert.True(string.Join(" | ", EdenHost.Dialogs).Contains("Dopisanie zostało skasowane"), string.Join(" | ", EdenHost.Dialogs));
            Assert.True(controller.Algor.Result);
            // Its archive record is deleted, the other stays.
            Assert.Equal(other.ToString(), Convert.ToString(EdenHost.Scalar("SELECT string_agg(id::text, ',') FROM pl_bparch WHERE id_ka_umowy = :u", "u", umowy)));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Hr11sodRefusesToAssignASecondPersonToAContractThatHasOne()
        {
            EdenHost.Connect();
            var taken = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (NULL) RETURNING id");
            var free = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (NULL) RETURNING id");
            // taken already has a SOD MJ row, linked to free, so it counts as a contract that has
            // a person.
            EdenHost.Execute("INSERT INTO ka_sod_mj (id_ka_umowy, id_ka_umowy_z) VALUES (:t, :f)", "t", taken, "f", free);
            var employments = P1PanelTests.OpenShipped("edensodp1", "HR11");
            // Dodaj on the employment's SOD MJ (below it, routine 4 before the new row), as a user clicks it; the new row's link typed and saved.
            Func<object, object, bool> add = (contract, link) =>
            {
                EdenPanels.SelectRow(employments, "id", contract);
                EdenPanels.Click(employments, "TBHR11SODMJ", "OK");
                var panel = employments.SpecChildPanel.OfType<Eden.Src.Gui.Controls.MyControlPanel>().Single(p => p.Name == "HR11SOD");
                // The panel's form is made active and its grid focused so the toolbar clicks act
                // on that panel.
                PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                panel.Grid.Focus();
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBSTDADD", "OK");
                var added = panel.ControlPanelController.IsEdit;
                if (added)
                {
                    EdenPanels.ChangeCell(panel, "id_ka_umowy_z", link);
                    EdenPanels.Click(panel, "TBSTDSAVE", "OK");
                }
                // The active window is cleared again whether or not a row was added.
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                return added;
            };

            // Adding under taken is refused before an edit starts, with a message saying it
            // already has a person.
            Assert.False(add(taken, taken));
            Assert.True(string.Join(" | ", EdenHost.Dialogs).Contains("Pracownik ma już przypisaną osobę"), string.Join(" | ", EdenHost.Dialogs));
            // free has no row yet, so the add starts an edit and the new row linked to taken is
            // saved.
            Assert.True(add(free, taken), string.Join(" | ", EdenHost.Dialogs));
            // The saved row for free holds taken's id as its link.
            Assert.Equal(taken, EdenHost.Scalar("SELECT id_ka_umowy_z FROM ka_sod_mj WHERE id_ka_umowy = :f", "f", free));
            employments.MyForm.Dispose();
        }
    }
}
