/*
 * Exercises the E_DEKLARACJE panel's rules for deleting and reopening declarations and for editing
 * their values and attachments, against rows inserted straight into the database. Declarations
 * builds one PIT-11 version 3 form and one declaration per comma-separated description. Edit opens
 * a detail child panel through a toolbar item and tries to put a row into edit mode. Dialogs
 * flattens the collected messages for substring checks. Each test opens the shipped panel under
 * its own user name and disposes the form in finally.
 */
using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's e-declarations panel (E_DEKLARACJE) on its shipped PIT-11 tab: deleting and reopening declarations, the declaration's values (E_DEKLARACJE_SPEC).</summary>
    [Collection("Eden")]
    public class P1DeclarationDeleteReopenSpecTests
    {
        /// <summary>Declarations of a PIT-11 form of version 3, each given as "xml_save, serwer_prod, status".</summary>
        private static long[] Declarations(params string[] rows)
        {
            EdenHost.Connect();
            var typ = EdenHost.Scalar("INSERT INTO e_deklaracje_typ (nazwa) VALUES ('PIT-11') RETURNING id");
            var conf = EdenHost.Scalar("INSERT INTO e_deklaracje_conf (id_e_deklaracje_typ, wersja) VALUES (:t, 3) RETURNING id", "t", typ);
            // Each description is split on ', ' in SQL, so it must use a comma followed by a
            // space. v[1] sets xml_save, xml_valid and xml_signed together, v[2] sets serwer_prod
            // and v[3] sets status. For example, "true, true, 200" is a saved, signed declaration
            // sent to production with status 200. Every row shares period 2025/12, korekta 0,
            // signature 'podpis' and master_field_1 'Kowalska'.
            return rows.Select(r => Convert.ToInt64(EdenHost.Scalar("INSERT INTO e_deklaracje (id_e_deklaracje_conf, xml_save, xml_valid, xml_signed, deklaracja_signed, serwer_prod, status, korekta, " +
                "okres_rozliczeniowy_1, okres_rozliczeniowy_2, master_field_1) SELECT :c, v[1]::boolean, v[1]::boolean, v[1]::boolean, 'podpis', v[2]::boolean, v[3]::integer, 0, '2025', '12', 'Kowalska' FROM (SELECT string_to_array(:r, ', ') v) x RETURNING id", "c", conf, "r", r))).ToArray();
        }

        /// <summary>
        /// Newlines become spaces so a message split over several lines still matches a one-line
        /// expected substring.
        /// </summary>
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs).Replace("\n", " ");

        [Fact]
        public void TheChosenDeclarationIsDeletedWithItsValuesButOneSentToProductionStays()
        {
            var ids = Declarations("false, false, 0", "true, true, 200");
            // One value per declaration, so it can be seen which declaration's values were
            // removed.
            EdenHost.Execute("INSERT INTO e_deklaracje_spec (id_e_deklaracje, wartosc) VALUES (:a, '1'), (:b, '2')", "a", ids[0], "b", ids[1]);
            var panel = P1PanelTests.OpenShipped("edenedel1", "E_DEKLARACJE");
            try
            {
                foreach (var id in ids)
                {
                    EdenPanels.SelectRow(panel, "id", id);
                    EdenHost.Dialogs.Clear();
                    EdenPanels.Click(panel, "TBEDEKDELETE", "Yes");
                    // Both declarations share form, version, korekta, period and name, so the same
                    // confirmation is expected for each, whether or not the delete then goes
                    // through.
                    Assert.True(Dialogs().Contains("Czy skasować deklarację PIT-11(3)-0 za okres 2025 12  Kowalska"), Dialogs());
                }

                // Only the second id may remain: the one sent to production with status 200
                // survives despite the Yes.
                Assert.Equal(ids[1].ToString(), Convert.ToString(EdenHost.Scalar("SELECT string_agg(id::text, ',') FROM e_deklaracje WHERE id IN (:a, :b)", "a", ids[0], "b", ids[1])));
                // Its value '2' survives, while the deleted declaration's value '1' must be gone
                // with it.
                Assert.Equal("2", EdenHost.Scalar("SELECT string_agg(wartosc, ',') FROM e_deklaracje_spec WHERE id_e_deklaracje IN (:a, :b)", "a", ids[0], "b", ids[1]));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void ASavedDeclarationIsReopenedUnlessSentToProductionAndNotRefused()
        {
            // Three saved declarations: one not sent, one sent with status 200, and one sent with
            // status 401.
            var ids = Declarations("true, false, 0", "true, true, 200", "true, true, 401");
            var panel = P1PanelTests.OpenShipped("edenedpop1", "E_DEKLARACJE");
            try
            {
                foreach (var id in ids)
                {
                    EdenPanels.SelectRow(panel, "id", id);
                    // A Yes is given for every row, so any difference in the outcome comes from
                    // the panel's own rule.
                    EdenPanels.Click(panel, "TBEDEKPOPRAWA", "Yes");
                }

                // Its XML, validity and signature dropped; the accepted one kept as sent.
                Assert.Equal("f;f;f;|t;t;t;podpis|f;f;f;", EdenHost.Scalar(
                    "SELECT string_agg(concat_ws(';', xml_save, xml_valid, xml_signed, coalesce(deklaracja_signed, '')), '|' ORDER BY id) FROM e_deklaracje WHERE id = ANY (:ids)", "ids", ids));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        /// <summary>Whether a row of the declaration's detail (opened by its item) can be edited; dialogs answered OK.</summary>
        private static bool Edit(MyControlPanel panel, long declaration, string item, string name, object row)
        {
            EdenPanels.SelectRow(panel, "id", declaration);
            EdenPanels.Click(panel, item);
            // Single throws if the named detail panel is missing or found twice among the parent's
            // child panels.
            var detail = panel.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == name);
            EdenPanels.SelectRow(detail, "id", row);
            // Cleared here so the caller's dialog checks see only the messages raised by this edit
            // attempt.
            EdenHost.Dialogs.Clear();
            // The panel's script can refuse BeginEdit; IsEdit afterwards reports whether edit mode
            // was actually entered, with any message answered OK.
            return EdenPanels.WithAnswers(() => { detail.ControlPanelController.BeginEdit(); return detail.ControlPanelController.IsEdit; }, "OK");
        }

        [Fact]
        public void TheValuesOfADeclarationSavedToXmlCannotBeChanged()
        {
            // The first declaration is saved to XML and the second is not; each gets one value
            // row.
            var ids = Declarations("true, false, 0", "false, false, 0");
            var rows = ids.Select(id => EdenHost.Scalar("INSERT INTO e_deklaracje_spec (id_e_deklaracje, wartosc) VALUES (:d, '1') RETURNING id", "d", id)).ToArray();
            var panel = P1PanelTests.OpenShipped("edenedspec1", "E_DEKLARACJE");
            try
            {
                // The refusal must both keep the row out of edit mode and show the message checked
                // next.
                Assert.False(Edit(panel, ids[0], "TBEDEKSPEC", "E_DEKLARACJE_SPEC", rows[0]));
                Assert.True(Dialogs().Contains("Deklaracji zapisanej do xml nie można poprawiać"), Dialogs());
                // Those of a declaration not saved yet can be changed.
                Assert.True(Edit(panel, ids[1], "TBEDEKSPEC", "E_DEKLARACJE_SPEC", rows[1]), Dialogs());
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void AValueMarkedWrongMarksItsDeclaration()
        {
            var ids = Declarations("false, false, 0");
            // icolor 3 on the value row is what marks it as wrong.
            var row = EdenHost.Scalar("INSERT INTO e_deklaracje_spec (id_e_deklaracje, wartosc, icolor) VALUES (:d, 'x', 3) RETURNING id", "d", ids[0]);
            var panel = P1PanelTests.OpenShipped("edendekerr", "E_DEKLARACJE");
            try
            {
                EdenPanels.SelectRow(panel, "id", ids[0]);
                EdenPanels.Click(panel, "TBEDEKSPEC");
                var values = panel.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "E_DEKLARACJE_SPEC");
                EdenPanels.SelectRow(values, "id", row);
                // The values' window closed by Escape.
                EdenPanels.WithAnswers(() => { values.Grid.Focus(); GridCellTypingTests.Press(values.Grid, System.Windows.Forms.Keys.Escape); System.Windows.Forms.Application.DoEvents(); return true; }, "OK");
                // Closing the values copies the mark onto the declaration: the same icolor 3 plus
                // a validation text.
                Assert.Equal("3 Specyfikacja zawiera błędne pola", EdenHost.Scalar("SELECT icolor || ' ' || opis_bledu_walidacji FROM e_deklaracje WHERE id = :d", "d", ids[0]));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void TheAttachmentsOfADeclarationSavedToXmlCannotBeChanged()
        {
            var ids = Declarations("true, false, 0");
            // An attachment row pointing at the saved declaration.
            var attachment = EdenHost.Scalar("INSERT INTO e_deklaracje (id_e_deklaracje, lp_attachment) VALUES (:d, 1) RETURNING id", "d", ids[0]);
            var panel = P1PanelTests.OpenShipped("edenedatt1", "E_DEKLARACJE");
            try
            {
                // The same refusal as for values, but reached through the attachments item and its
                // own message.
                Assert.False(Edit(panel, ids[0], "TBEDEKATTACHMENTS", "E_DEKLARACJE_ATTACHMENTS", attachment));
                Assert.True(Dialogs().Contains("Dla deklaracji zapisanej do xml nie można poprawiać załączników"), Dialogs());
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
    }
}
