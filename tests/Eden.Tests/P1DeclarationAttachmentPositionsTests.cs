/*
 * Checks that the attachments' add-positions button copies into an attachment only the fields of
 * its form that it lacks, and only after a Yes. A declaration type gets two versions. Version 3
 * serves the declaration itself and version 1 is the attachment's form, which has two fields. A
 * third field belongs to version 3. The attachment already holds a value for one of its form's
 * fields, so exactly one position is missing.
 */
using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's declaration attachments: B_E_DEKLARACJE_ADDZAL adds the attachment form's positions.</summary>
    [Collection("Eden")]
    public class P1DeclarationAttachmentPositionsTests
    {
        [Fact]
        public void BeDeklaracjeAddzalAddsTheMissingPositionsOfTheAttachmentsFormOnYes()
        {
            EdenHost.Connect();
            var typ = EdenHost.Scalar("INSERT INTO e_deklaracje_typ (nazwa) VALUES ('PIT-11') RETURNING id");
            var conf = EdenHost.Scalar("INSERT INTO e_deklaracje_conf (id_e_deklaracje_typ, wersja) VALUES (:t, 3) RETURNING id", "t", typ);
            // The attachment's own form; its fields are the ones the button may copy.
            var form = EdenHost.Scalar("INSERT INTO e_deklaracje_conf (id_e_deklaracje_typ, wersja) VALUES (:t, 1) RETURNING id", "t", typ);
            var first = EdenHost.Scalar("INSERT INTO e_deklaracje_conf_spec (id_e_deklaracje_conf, opis, min, max) VALUES (:c, 'Kwota', 0, 100) RETURNING id", "c", form);
            // 'Inny formularz' sits on the declaration's version, so it must never appear among
            // the attachment's positions.
            EdenHost.Execute("INSERT INTO e_deklaracje_conf_spec (id_e_deklaracje_conf, opis) VALUES (:c, 'Nazwa'), (:o, 'Inny formularz')", "c", form, "o", conf);
            var declaration = EdenHost.Scalar("INSERT INTO e_deklaracje (id_e_deklaracje_conf, xml_save, okres_rozliczeniowy_1, okres_rozliczeniowy_2, korekta) VALUES (:c, false, '2025', '12', 0) RETURNING id", "c", conf);
            // Linked to the declaration through id_e_deklaracje and numbered 1 in lp_attachment.
            var attachment = EdenHost.Scalar("INSERT INTO e_deklaracje (id_e_deklaracje, id_e_deklaracje_conf, lp_attachment) VALUES (:d, :f, 1) RETURNING id", "d", declaration, "f", form);
            // The attachment already has Kwota, with value 7 and a direct link to the form field.
            EdenHost.Execute("INSERT INTO e_deklaracje_spec (id_e_deklaracje, id_e_deklaracje_conf_spec, opis, wartosc) VALUES (:a, :s, 'Kwota', '7')", "a", attachment, "s", first);
            var panel = P1PanelTests.OpenShipped("edenedzal1", "E_DEKLARACJE");
            try
            {
                EdenPanels.SelectRow(panel, "id", declaration);
                EdenPanels.Click(panel, "TBEDEKATTACHMENTS");
                // The attachments open as a child panel of the declarations panel and are found by
                // name; Single throws if that panel is missing or appears twice.
                var attachments = panel.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "E_DEKLARACJE_ATTACHMENTS");
                EdenPanels.SelectRow(attachments, "id", attachment);
                // Lists positions in id order as description:value, with a missing value shown as
                // '-'. The expected strings therefore fix both which rows exist and the order they
                // were added in.
                Func<string> positions = () => (string)EdenHost.Scalar("SELECT string_agg(opis || ':' || coalesce(wartosc, '-'), ' ' ORDER BY id) FROM e_deklaracje_spec WHERE id_e_deklaracje = :a", "a", attachment);

                // No: nothing added. Yes: the form's field the attachment lacks, once.
                EdenPanels.Click(attachments, "TBEDEKATTACHMENTSADDZAL", "No");
                Assert.Equal("Kwota:7", positions());
                EdenPanels.Click(attachments, "TBEDEKATTACHMENTSADDZAL", "Yes");
                // The second Yes checks that a field already present is not added twice.
                EdenPanels.Click(attachments, "TBEDEKATTACHMENTSADDZAL", "Yes");
                // Kwota keeps its 7 and is not duplicated; the added Nazwa carries no value.
                Assert.Equal("Kwota:7 Nazwa:-", positions());
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
    }
}
