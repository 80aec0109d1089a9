/*
 * Covers the permission group and person tabs of MMA1. Group rows and their per-strip rights are
 * inserted directly, the tab opens with the group selected, and a button or column script runs
 * with the dialog answers given in order. Rights rows are compared as one string aggregated by
 * lporz, which checks both the values and their order. The consent and PESEL tests edit a row and
 * run the column scripts the grid would run on a changed cell. They read the result from the
 * controller and cancel the edit, so nothing is saved.
 */
using System;
using System.Linq;
using Eden.Src.AlgorEngine;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 003's permission groups (AE09): copying a group, its rights to the modules' tool strips (AE31, BAE31S); the persons' RODO consents (MUR04BP) and PESEL (AE10_pesel); started from MMA1's shipped tabs and items.</summary>
    [Collection("Eden")]
    public class A1RightsTests
    {
        private static MyControlPanel OpenGroups(object group)
        {
            EdenHost.LogInNewUser("edenupr", "Ala Uprawnienia", "Upr#2026Ala", "Spółdzielnia Testowa", null, "DEM", 3);
            var groups = EdenPanels.OpenModuleTab("MMMODA1", "MMA1GRUPY", "AE09");
            Assert.True(groups != null, string.Join(" | ", EdenHost.Dialogs));
            // Selecting by id makes the seeded group the current row the buttons act on.
            EdenPanels.SelectRow(groups, "id", group);
            return groups;
        }

        [Fact]
        public void Bae09CopiesTheChosenGroupsRightsUnderTheNameAndDescriptionGiven()
        {
            EdenHost.Connect();
            var group = EdenHost.Scalar("INSERT INTO firma_grupy_upr (nazwa, opis) VALUES ('Zarząd', 'Członkowie zarządu') RETURNING id");
            EdenHost.Execute("INSERT INTO firma_grupy_upr_spec (id_firma_grupy_upr, lporz, object_name, button, readonly) VALUES " +
                "(:g, 1, 'TBKADRY', '110', true), (:g, 2, 'TBPLACE', '000', false)", "g", group);
            var groups = OpenGroups(group);
            EdenHost.Dialogs.Clear();

            // The answers are used in the order the button asks for them: confirm the copy, give
            // the new name, give the description, then close the closing message.
            EdenPanels.Click(groups, "BAE09", "Yes", "Zarząd kopia", "Kopia zarządu", "OK");

            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Przekopiowanie uprawinień zakończone."));
            // initcap turns the boolean's text true/false into True/False so the aggregated string
            // matches.
            Assert.Equal("Kopia zarządu|TBKADRY 110 True,TBPLACE 000 False", EdenHost.Scalar(
                "SELECT g.opis || '|' || string_agg(s.object_name || ' ' || s.button || ' ' || initcap(s.readonly::text), ',' ORDER BY s.lporz) " +
                "FROM firma_grupy_upr g JOIN firma_grupy_upr_spec s ON s.id_firma_grupy_upr = g.id WHERE g.nazwa = 'Zarząd kopia' GROUP BY g.opis"));
            groups.MyForm.Dispose();
        }

        [Fact]
        public void Ae31ShowsTheGroupsModuleRightsAndBae31sWritesThemBackAddingOnlyThoseSet()
        {
            EdenHost.Connect();
            var group = EdenHost.Scalar("INSERT INTO firma_grupy_upr (nazwa) VALUES ('Płace') RETURNING id");
            EdenHost.Execute("INSERT INTO firma_grupy_upr_spec (id_firma_grupy_upr, lporz, object_name, button, readonly) VALUES (:g, 1, 'TBKADRY', '101', true)", "g", group);
            var groups = OpenGroups(group);

            EdenPanels.Click(groups, "BAE31");
            var rights = groups.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "AE31");
            // TBKADRY is the sixth tool strip AE31 reads: read-only and the three button flags.
            Assert.Equal(new[] { "Tak", "Tak", "Nie", "Tak" }, Enumerable.Range(0, 4).Select(j => ControlPanelHelper.GetValue(rights, "val06" + j).Trim()));
            // The val05 cells belong to the strip before, TBPLACE, which the group has no row for,
            // so they show ???.
            Assert.Equal("???", ControlPanelHelper.GetValue(rights, "val050").Trim());

            // Traced through: TBKADRY stays read-only and its buttons go from 101 to 111. TBPLACE
            // gets read-only Nie and first button Tak, with the rest left at ??? and stored as 0,
            // giving 100 False.
            ControlPanelHelper.SetValue(rights, "val062", "Tak");
            ControlPanelHelper.SetValue(rights, "val050", "Nie");
            ControlPanelHelper.SetValue(rights, "val051", "Tak");
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(rights, "BAE31S", "OK");

            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Uprawnienia zostały zaktualizowane"));
            // Only strips with a value set are written: the group gains a TBPLACE row and no row
            // for the strips left at ???.
            Assert.Equal("TBKADRY 111 True,TBPLACE 100 False", EdenHost.Scalar(
                "SELECT string_agg(object_name || ' ' || button || ' ' || initcap(readonly::text), ',' ORDER BY lporz) FROM firma_grupy_upr_spec WHERE id_firma_grupy_upr = :g", "g", group));
            groups.MyForm.Dispose();
        }
            [Fact]
        public void Mur04bpBringsTheChosenConsentTypesTextButKeepsTheTextWhenTheTypeStays()
        {
            EdenHost.LogInNewUser("edenrodo", "Rita Rodo", "Rod#2026A1", "Spółdzielnia Testowa", null, "DEM", 3);
            var marketing = EdenHost.Scalar("INSERT INTO rodo_typy_zgod (nazwa, tresc_zgody) VALUES ('Marketing', 'Zgoda na informacje handlowe') RETURNING id");
            var person = EdenHost.Scalar("INSERT INTO ka_perso DEFAULT VALUES RETURNING id");
            // The consent with no type takes the type's text when the type is chosen. The one
            // already of that type keeps its edited text, as the assertion in the loop expects.
            var consent = EdenHost.Scalar("INSERT INTO rodo_zgody (id_ka_perso, tresc_zgody) VALUES (:p, 'Zgoda ustna') RETURNING id", "p", person);
            var edited = EdenHost.Scalar("INSERT INTO rodo_zgody (id_ka_perso, id_rodo_typy_zgod, tresc_zgody) VALUES (:p, :t, 'Zgoda poprawiona') RETURNING id",
                "p", person, "t", marketing);
            var consents = EdenPanels.OpenModuleTab("MMMODA1", "MMA1MUR04BP", "MUR04BP");
            var controller = consents.ControlPanelController;

            // The type chosen in the column, then the column's script as the grid runs it once the cell is changed.
            foreach (var row in new[] { consent, edited })
            {
                EdenPanels.SelectRow(consents, "id", row);
                EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });
                Assert.True(controller.IsEdit, string.Join(" | ", EdenHost.Dialogs));
                controller.SetCellValue("id_rodo_typy_zgod", marketing);
                // Script 3 runs under WithAnswers so any dialog it raises is answered instead of
                // waiting.
                EdenPanels.WithAnswers(() => { controller.RunAlgorCv(3, "id_rodo_typy_zgod"); return true; });
                Assert.Equal(Equals(row, consent) ? "Zgoda na informacje handlowe" : "Zgoda poprawiona", controller.GetCellValue("tresc_zgody"));
                // Cancelled so the next row starts from a fresh edit and the stored consents stay
                // unchanged.
                controller.CancelEdit();
            }
            consents.MyForm.Dispose();
        }
            [Fact]
        public void Ae10WarnsOfAWrongPeselAndTakesTheBirthDateFromARightOne()
        {
            EdenHost.LogInNewUser("edenpesel", "Piotr Pesel", "Pes#2026A1", "Spółdzielnia Testowa", null, "DEM", 3);
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Nowak', 'Anna') RETURNING id");
            var persons = EdenPanels.OpenModuleTab("MMMODA1", "MMA1OSOBY", "AE10");
            var controller = persons.ControlPanelController;
            EdenPanels.SelectRow(persons, "id", person);
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });
            Assert.True(controller.IsEdit, string.Join(" | ", EdenHost.Dialogs));

            // The number typed in the column, then the column's scripts as the grid runs them: checked (2), changed (3).
            foreach (var pesel in new[] { "02270803625", "02270803624" })
            {
                controller.SetCellValue("pesel", pesel);
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { controller.RunAlgorCv(2, "pesel"); controller.RunAlgorCv(3, "pesel"); return true; }, "OK");
                // Only the number ending in 5 raises the warning; the one ending in 4 passes the
                // check.
                Assert.Equal(pesel.EndsWith("5"), EdenHost.Dialogs.Any(d => d.Contains("Pesel niepoprawny")));
            }
            // Read after the last, accepted number, so the birth date comes from a number that
            // passed the check.
            Assert.Equal(new DateTime(2002, 7, 8), controller.GetCellValue("data_ur"));
            controller.CancelEdit();
            persons.MyForm.Dispose();
        }
    }
}
