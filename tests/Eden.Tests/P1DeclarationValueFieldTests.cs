/*
 * Checks that choosing a form field in a declaration value row fills the row's description, data
 * type, limits and formula mark. One data type and two fields of the declaration's form are
 * inserted. The values panel is opened as a child of the declarations panel and the row is put
 * into edit mode. The choose function then sets the field id, runs the column's routine and reads
 * back the filled cells.
 */
using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's declaration values (E_DEKLARACJE_SPEC under the shipped PIT-11 tab): the form's field chosen in a row fills its description, type and limits.</summary>
    [Collection("Eden")]
    public class P1DeclarationValueFieldTests
    {
        [Fact]
        public void TheChosenFieldGivesTheRowItsDescriptionTypeLimitsAndFormulaMark()
        {
            EdenHost.Connect();
            var typ = EdenHost.Scalar("INSERT INTO e_deklaracje_typ (nazwa) VALUES ('PIT-11') RETURNING id");
            var conf = EdenHost.Scalar("INSERT INTO e_deklaracje_conf (id_e_deklaracje_typ, wersja) VALUES (:t, 3) RETURNING id", "t", typ);
            // Not saved to XML, so its value rows may be edited.
            var declaration = EdenHost.Scalar("INSERT INTO e_deklaracje (id_e_deklaracje_conf, xml_save, status, korekta) VALUES (:c, false, 0, 0) RETURNING id", "c", conf);
            // The data type supplies min 0, max 999, precision 16, scale 2 and a pattern for the
            // fields that use it.
            var dane = EdenHost.Scalar("INSERT INTO e_deklaracje_typy_danych (nazwa, typ, min, max, prec, scale, regex) VALUES ('kwota', 'decimal', 0, 999, 16, 2, '^[0-9]+$') RETURNING id");
            // Przychód sets its own minimum of 5 and has no formula.
            var przychod = EdenHost.Scalar("INSERT INTO e_deklaracje_conf_spec (id_e_deklaracje_conf, id_e_deklaracje_typy_danych, opis, min) VALUES (:c, :d, 'Przychód', 5) RETURNING id", "c", conf, "d", dane);
            // Dochód keeps the type's minimum and has a formula.
            var dochod = EdenHost.Scalar("INSERT INTO e_deklaracje_conf_spec (id_e_deklaracje_conf, id_e_deklaracje_typy_danych, opis, formula) VALUES (:c, :d, 'Dochód', 'P_1-P_2') RETURNING id", "c", conf, "d", dane);
            var row = EdenHost.Scalar("INSERT INTO e_deklaracje_spec (id_e_deklaracje, wartosc) VALUES (:d, '1') RETURNING id", "d", declaration);
            var panel = P1PanelTests.OpenShipped("edendekfld", "E_DEKLARACJE");
            try
            {
                EdenPanels.SelectRow(panel, "id", declaration);
                EdenPanels.Click(panel, "TBEDEKSPEC");
                var values = panel.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "E_DEKLARACJE_SPEC");
                EdenPanels.SelectRow(values, "id", row);
                var controller = values.ControlPanelController;
                EdenHost.Dialogs.Clear();
                // Edit mode must start without a refusal; the dialogs are given as the failure
                // message.
                Assert.True(EdenPanels.WithAnswers(() => { controller.BeginEdit(); return controller.IsEdit; }), string.Join(" | ", EdenHost.Dialogs));

                Func<object, string> choose = field =>
                {
                    controller.SetCellValue("id_e_deklaracje_conf_spec", field);
                    // Runs routine 2 for the column just set, the step expected to fill the other
                    // cells from the chosen field.
                    EdenPanels.WithAnswers(() => { controller.RunAlgorCv(2, "id_e_deklaracje_conf_spec"); return true; });
                    // Invariant culture keeps the decimal limits independent of the machine's
                    // settings. An empty cell prints as an empty string, which gives the empty
                    // last part when there is no formula.
                    return string.Join(";", new[] { "opis", "typ", "min", "max", "prec", "scale", "regex", "icolor" }.Select(c => Convert.ToString(controller.GetCellValue(c), System.Globalization.CultureInfo.InvariantCulture)));
                };
                // The field's own minimum before its type's; no formula, no mark.
                Assert.Equal("Przychód;decimal;5;999;16;2;^[0-9]+$;", choose(przychod));
                // A field with a formula is marked.
                Assert.Equal("Dochód;decimal;0;999;16;2;^[0-9]+$;12", choose(dochod));
                // Neither choice may raise any message.
                Assert.Empty(EdenHost.Dialogs);
                // The edit is cancelled so the row's filled cells are not written to the database.
                EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
    }
}
