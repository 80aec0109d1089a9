/*
 * Checks which person lookup the person cell of an imported statement line opens, chosen by the
 * line's kind, and what is saved after picking. Line creates a bank, a temporary statement and one
 * line, opens BF01, selects the statement and opens its BF01WYC lines with that line selected.
 * Lookup starts an edit, moves to the person cell and shows its drop-down, then finds the lookup
 * panel by name. Listed reads every kpid the lookup holds. PickAndSave picks a row, saves the
 * line, reads the stored person and kind, and closes the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The host's person lookups opened from the person cell (KontrPerso) of the imported statement lines BF01WYC by the
    /// line's kind: KSKONTR (K or none: the contractors), KSPRAC (P: the employees), KSZLEC (Z: the contract workers), each listing
    /// the kontr_perso rows of its kind; the picked one's kpid is written into the line (an empty kind becomes K).</summary>
    [Collection("Eden")]
    public class F1ContractorPersonLookupTests
    {
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>A statement line of the kind given (none when null) with the person given; its panel BF01WYC below the statement.</summary>
        private static MyControlPanel Line(int number, string kind, long person, out long line)
        {
            F1AlgorTests.LogIn();
            // The bank code includes the test's number (218, 219 or 220), so the three tests' rows
            // stay apart.
            var bank = F1AlgorTests.Id("INSERT INTO sl_bank (kods, opis) VALUES (:k, 'Bank')", "k", "WYC" + number);
            var statement = F1AlgorTests.Id("INSERT INTO ks_bank_temp (id_sl_bank, nr_rap, rok, mc) VALUES (:b, :n, 2047, 5)", "b", bank, "n", number);
            // A null kind is written as DBNull, leaving zlepr NULL; the cast to object gives the
            // ?? operator a common type for string and DBNull.
            line = F1AlgorTests.Id("INSERT INTO ks_bank_poz_temp (id_ks_bank_temp, pozrap, zlepr, id_kontr_perso, kwota) VALUES (:w, 1, :z, :p, 15)",
                "w", statement, "z", (object)kind ?? DBNull.Value, "p", person);
            var statements = EdenPanels.OpenModuleTab("MMMODBANK", "MMBANKBF01", "BF01");
            EdenPanels.SelectRow(statements, "id", statement);
            // Cleared first so that the check after opening the lines sees only dialogs raised
            // while opening them.
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(statements, "F1BF01WYC");
            // Lets the lines tab be built before the selected tab is searched for BF01WYC.
            Application.DoEvents();
            var lines = (MyControlPanel)DalvofenBuilder.FindBottomControl(statements.MyForm.TabControl.SelectedTab, "BF01WYC");
            Assert.True(lines != null && EdenHost.Dialogs.Count == 0, Dialogs());
            EdenPanels.SelectRow(lines, "id", line);
            return lines;
        }

        /// <summary>The lookup the line's person cell opens, in the line's edit, as its drop-down does.</summary>
        private static MyControlPanel Lookup(MyControlPanel lines, string name)
        {
            // The drop-down is opened in edit, as a user editing the line would open it.
            lines.ControlPanelController.BeginEdit();
            Assert.True(lines.ControlPanelController.IsEdit, Dialogs());
            // The position of id_kontr_perso among the bound columns plus one gives the grid
            // column index used with MoveTo.
            var column = lines.Grid.GridBoundColumns.Cast<Syncfusion.Windows.Forms.Grid.GridBoundColumn>().ToList().FindIndex(c => c.MappingName == "id_kontr_perso") + 1;
            // The edited row's grid index is derived from the controller's current position.
            lines.Grid.CurrentCell.MoveTo(lines.Grid.Binder.PositionToRowIndex(lines.ControlPanelController.Position), column);
            // The drop-down is shown inside WithAnswers, so any message box it raises is answered.
            EdenPanels.WithAnswers(() => { lines.Grid.CurrentCell.ShowDropDown(); return true; });
            var lookup = (MyControlPanel)DalvofenBuilder.FindBottomControl(lines.MyForm.TabControl.SelectedTab, name);
            Assert.True(lookup != null, Dialogs());
            return lookup;
        }

        /// <summary>
        /// Steps Position through each of Count rows and reads kpid from each; the lookup is left
        /// on its last row.
        /// </summary>
        private static long[] Listed(MyControlPanel lookup) => Enumerable.Range(0, lookup.ControlPanelController.Count)
            .Select(i => { lookup.ControlPanelController.Position = i; return Convert.ToInt64(lookup.ControlPanelController.GetCellValue("kpid")); }).ToArray();

        /// <summary>Picks the lookup's row of the kpid ("F3 Wstaw") and saves the line as the grid does when the user leaves it; returns the saved "id_kontr_perso zlepr".</summary>
        private static string PickAndSave(MyControlPanel lines, MyControlPanel lookup, long kpid, long line)
        {
            EdenPanels.SelectRow(lookup, "kpid", kpid);
            // First throws if the first tool strip has no "F3 Wstaw" item, so a missing insert
            // item fails the test.
            var insert = lookup.ToolStrips[0].Items.OfType<ToolStripItem>().First(i => i.Text == "F3 Wstaw");
            EdenPanels.WithAnswers(() => { insert.PerformClick(); return true; });
            // The lines window is made active and the grid focused before Save, as when the user
            // leaves the row; the active window is reset afterwards.
            PanelAddTests.SetActiveWindow(lines.MyForm.Handle);
            lines.Grid.Focus();
            EdenPanels.WithAnswers(() => { lines.ControlPanelController.Save(lines); return true; }, "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            Assert.False(lines.ControlPanelController.IsEdit, Dialogs());
            // coalesce shows a NULL kind as '-', so a kind that was never filled stays visible in
            // the result.
            var saved = (string)EdenHost.Scalar("SELECT id_kontr_perso || ' ' || coalesce(zlepr, '-') FROM ks_bank_poz_temp WHERE id = :l", "l", line);
            // The form is disposed here, so each test's form is closed by this helper.
            lines.MyForm.Dispose();
            return saved;
        }

        [Fact]
        public void KskontrListsTheContractorsAndPutsThePickedOneIntoALineOfNoKindAsK()
        {
            // Connect is enough here because Line logs in itself.
            EdenHost.Connect();
            var first = F1AlgorTests.Id("INSERT INTO kontr (nr_kontr, skrot, nip) VALUES ('21801', 'Odbiorca 218', '5260002181')");
            var second = F1AlgorTests.Id("INSERT INTO kontr (nr_kontr, skrot, nip) VALUES ('21802', 'Dostawca 218', '5260002182')");
            var firstPerson = F1AlgorTests.Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", first);
            var secondPerson = F1AlgorTests.Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", second);
            var employee = F1AlgorTests.Id("INSERT INTO kontr_perso (kp, id_perso) VALUES ('P', :p)", "p", F1AlgorTests.Id("INSERT INTO ka_perso (nazwisko) VALUES ('Pracownik 218')"));
            // A line of no kind holding the first contractor; the lookup must list both K persons
            // but not the P one.
            var lines = Line(218, null, firstPerson, out var line);

            var lookup = Lookup(lines, "KSKONTR");
            Assert.Contains(firstPerson, Listed(lookup));
            Assert.Contains(secondPerson, Listed(lookup));
            Assert.DoesNotContain(employee, Listed(lookup));
            // The saved kind is "K", so an empty kind is filled in when the contractor is picked.
            Assert.Equal(secondPerson + " K", PickAndSave(lines, lookup, secondPerson, line));
        }

        [Fact]
        public void KspracListsTheEmployeesForALineOfKindP()
        {
            EdenHost.Connect();
            var employee = F1AlgorTests.Id("INSERT INTO kontr_perso (kp, id_perso) VALUES ('P', :p)", "p",
                F1AlgorTests.Id("INSERT INTO ka_perso (nr_pridep, nazwisko, imie) VALUES ('P219', 'Kowal', 'Jan')"));
            var worker = F1AlgorTests.Id("INSERT INTO kontr_perso (kp, id_perso) VALUES ('Z', :p)", "p",
                F1AlgorTests.Id("INSERT INTO ka_perso (nr_pridez, nazwisko, imie) VALUES ('Z219', 'Zlecony', 'Adam')"));
            // The line holds a Z person but is of kind P, so only its kind decides that the
            // employees are listed.
            var lines = Line(219, "P", worker, out var line);

            var lookup = Lookup(lines, "KSPRAC");
            Assert.Contains(employee, Listed(lookup));
            Assert.DoesNotContain(worker, Listed(lookup));
            Assert.Equal(employee + " P", PickAndSave(lines, lookup, employee, line));
        }

        [Fact]
        public void KszlecListsTheContractWorkersForALineOfKindZ()
        {
            EdenHost.Connect();
            var employee = F1AlgorTests.Id("INSERT INTO kontr_perso (kp, id_perso) VALUES ('P', :p)", "p",
                F1AlgorTests.Id("INSERT INTO ka_perso (nr_pridep, nazwisko, imie) VALUES ('P220', 'Etatowy', 'Jan')"));
            var worker = F1AlgorTests.Id("INSERT INTO kontr_perso (kp, id_perso) VALUES ('Z', :p)", "p",
                F1AlgorTests.Id("INSERT INTO ka_perso (nr_pridez, nazwisko, imie) VALUES ('Z220', 'Zleceniobiorca', 'Ola')"));
            // Mirrors the P test: a line of kind Z holding an employee must list only the contract
            // workers.
            var lines = Line(220, "Z", employee, out var line);

            var lookup = Lookup(lines, "KSZLEC");
            Assert.Contains(worker, Listed(lookup));
            Assert.DoesNotContain(employee, Listed(lookup));
            Assert.Equal(worker + " Z", PickAndSave(lines, lookup, worker, line));
        }
    }
}
