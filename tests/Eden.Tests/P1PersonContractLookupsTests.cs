/*
 * Opens person and contract lookups from cells of PA12 and HR20C, types filter values into their
 * tool strips and checks which ids they list. Lookup puts the current cell on the column and opens
 * its drop-down, Type sets a filter item's text, and Ids reads the id of every listed row. After
 * each step the tests assert that no dialog was captured.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's lookups of persons and contracts, opened from the cells of PA12 and HR20C (168_p1_lookups_declaration_fields_contract_payouts.sql).</summary>
    [Collection("Eden")]
    public class P1PersonContractLookupsTests
    {
        /// <summary>Opens the lookup of the panel's current row's cell as its drop-down does, and returns the lookup's panel.</summary>
        static MyControlPanel Lookup(MyControlPanel panel, string column, string lookup)
        {
            // Bound column indexes start at 0 while grid column 0 is the row header, so adding 1
            // gives the grid column of the mapped field; the row comes from the controller's
            // current position.
            var index = panel.Grid.GridBoundColumns.Cast<Syncfusion.Windows.Forms.Grid.GridBoundColumn>().ToList().FindIndex(c => c.MappingName == column) + 1;
            panel.Grid.CurrentCell.MoveTo(panel.Grid.Binder.PositionToRowIndex(panel.ControlPanelController.Position), index);
            EdenPanels.WithAnswers(() => { panel.Grid.CurrentCell.ShowDropDown(); return true; });
            // The lookup panel opened by the drop-down is searched for by its name within the
            // form's selected tab.
            var found = DalvofenBuilder.FindBottomControl(panel.MyForm.TabControl.SelectedTab, lookup) as MyControlPanel;
            // When no lookup panel is found, the captured dialogs become the failure message,
            // which shows what the drop-down reported instead.
            Assert.True(found != null, string.Join(" | ", EdenHost.Dialogs));
            return found;
        }

        /// <summary>
        /// Single throws unless exactly one item with that name exists across all of the lookup's
        /// strips.
        /// </summary>
        static void Type(MyControlPanel lookup, string item, string text) =>
            EdenPanels.WithAnswers(() => lookup.ToolStrips.SelectMany(strip => strip.Items.Cast<ToolStripItem>()).Single(i => i.Name == item).Text = text);

        /// <summary>
        /// Moves the controller through positions 0 to Count-1, collects each id as a string and
        /// sorts the ids as strings, so expected values must be joined in the same order; the
        /// lookup's position ends on its last row.
        /// </summary>
        static string Ids(MyControlPanel lookup) => string.Join(",", Enumerable.Range(0, lookup.ControlPanelController.Count)
            .Select(i => { lookup.ControlPanelController.Position = i; return Convert.ToString(lookup.ControlPanelController.GetCellValue("id")); }).OrderBy(x => x));

        [Fact]
        public void Pa12PersonLookupListsThePersonsOfTheRowsMarkBySurname()
        {
            EdenHost.Connect();
            // Of the three persons, only Żmijewski is both a contractor (zlec 'T') and a match for
            // "żmij": Żmijewska is an employee and Nowak has another surname. The lowercase filter
            // still has to find the capital Ż.
            EdenHost.Execute("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Żmijewska', 'Ewa', 'P')");
            var contractor = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, zlec) VALUES ('Żmijewski', 'Jan', 'T') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_perso (nazwisko, imie, zlec) VALUES ('Nowak', 'Jan', 'T')");
            EdenHost.Execute("INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, kod_pocztowy, miejscowosc, ulica, nr_domu) VALUES (:p, '2', '2020-01-01', '00950', 'Warszawa', 'Polna', '7')", "p", contractor);
            var kontrakt = EdenHost.Scalar("INSERT INTO ka_umowa (id_ka_perso, rodzaj_um, numer, emer_p, proc_kuz) VALUES (:p, 'Z', 'Z/1', true, 20) RETURNING id", "p", contractor);
            // The correction's zlepr 'Z' is the row mark that limits the person lookup to
            // contractors.
            var correction = EdenHost.Scalar("INSERT INTO pl_bparch_kor (zlepr, rok, mc) VALUES ('Z', 2026, 4) RETURNING id");
            var panel = P1PanelTests.OpenShipped("edenpa12lk", "PA12");
            EdenPanels.SelectRow(panel, "id", correction);
            EdenHost.Dialogs.Clear();

            // The row's mark Z: only contractors, by the surname typed (its routine 5), the address drawn by the lookup's own script.
            var persons = Lookup(panel, "id_ka_perso", "OSZLECKROPKI");
            Type(persons, "OSZLECKROPKI_nazw", "żmij");
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(contractor.ToString(), Ids(persons));
            Assert.Empty(EdenHost.Dialogs);

            // The commission contract's cell lists the contracts; their own script draws the chosen one's contributions.
            var contracts = Lookup(panel, "id_ka_umowa", "UMZLECKROPKI");
            // Selecting the contract is what runs the lookup's script; the check below expects it
            // to show nothing.
            EdenPanels.SelectRow(contracts, "id", kontrakt);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void ContractAndEmployeeLookupsFilterBySurnameAndDepartment()
        {
            EdenHost.Connect();
            // Kept has contracts in PROD and BIURO, and archived (prac 'A') one in PROD, so only
            // kept's PROD contract passes both the department filter and the surname filter.
            var kept = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Ścibor', 'Anna', 'P') RETURNING id");
            var archived = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Ściborek', 'Adam', 'A') RETURNING id");
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start, dzial) VALUES (:p, '2026-01-01', 'PROD') RETURNING id", "p", kept);
            EdenHost.Execute("INSERT INTO ka_umowy (id_ka_perso, d_start, dzial) VALUES (:p, '2026-01-01', 'BIURO'), (:a, '2026-01-01', 'PROD')", "p", kept, "a", archived);
            var correction = EdenHost.Scalar("INSERT INTO pl_bparch_kor (zlepr, rok, mc) VALUES ('P', 2026, 4) RETURNING id");
            var panel = P1PanelTests.OpenShipped("edenpa12lu", "PA12");
            EdenPanels.SelectRow(panel, "id", correction);
            EdenHost.Dialogs.Clear();

            // Working employees' contracts of the department typed, by surname: the archived employee's is not listed.
            var contracts = Lookup(panel, "id_ka_umowy", "UMOSKROPKI");
            Type(contracts, "UMOSKROPKI_dzial", "PROD");
            Type(contracts, "UMOSKROPKI_nazw", "ścib");
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // "ścib" matches both Ścibor and Ściborek, so the archived employee is left out
            // because of his status, not his name.
            Assert.Equal(umowa.ToString(), Ids(contracts));
            panel.MyForm.Dispose();

            // The trips' employee cell: every employee of that surname, the archived one too.
            var trip = EdenHost.Scalar("INSERT INTO delegacje (id_ka_perso) VALUES (:p) RETURNING id", "p", kept);
            var trips = P1PanelTests.OpenShipped("edenhr20lk", "HR20C");
            EdenPanels.SelectRow(trips, "id", trip);
            EdenHost.Dialogs.Clear();
            // On the trips panel HR20C the employee lookup is expected to list both persons for
            // "ścibor", the archived one included.
            var employees = Lookup(trips, "id_ka_perso", "KSPRACKROPKI");
            Type(employees, "KSPRACKROPKI_nazw", "ścibor");
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The expected ids are sorted as strings, the same way Ids sorts them.
            Assert.Equal(string.Join(",", new[] { kept.ToString(), archived.ToString() }.OrderBy(x => x)), Ids(employees));
            trips.MyForm.Dispose();
        }
    }
}
