/*
 * Checks that the AO03B copy button duplicates a declaration form and its fields under a version
 * typed by the user. A form of version 11, with an XSD and two fields, is inserted. All versions
 * of its type are listed after each click to see whether a copy appeared and what it carries.
 */
using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's e-declaration forms (AO03B): BAO03BCOPY copies a form with its fields under a new version.</summary>
    [Collection("Eden")]
    public class P1DeclarationFormCopyTests
    {
        [Fact]
        public void Bao03bcopyCopiesTheChosenFormWithItsFieldsUnderTheGivenVersion()
        {
            EdenHost.Connect();
            var typ = EdenHost.Scalar("INSERT INTO e_deklaracje_typ (nazwa) VALUES ('PIT-4R') RETURNING id");
            var form = EdenHost.Scalar("INSERT INTO e_deklaracje_conf (id_e_deklaracje_typ, wersja, xsd) VALUES (:t, 11, '<xsd/>') RETURNING id", "t", typ);
            EdenHost.Execute("INSERT INTO e_deklaracje_conf_spec (id_e_deklaracje_conf, xpath, opis) VALUES (:f, '/a', 'Pole A'), (:f, '/b', 'Pole B')", "f", form);
            var panel = P1PanelTests.OpenShipped("edenao03c", "AO03B");
            try
            {
                // Prints each version of the type as version:xsd:fields, with fields as
                // xpath=description in id order and versions in ascending order. One string
                // therefore shows whether the copy has the same XSD and fields.
                Func<string> versions = () => (string)EdenHost.Scalar("SELECT string_agg(c.wersja || ':' || c.xsd || ':' || (SELECT string_agg(s.xpath || '=' || s.opis, ',' ORDER BY s.id) FROM e_deklaracje_conf_spec s WHERE s.id_e_deklaracje_conf = c.id), ' ' ORDER BY c.wersja) FROM e_deklaracje_conf c WHERE c.id_e_deklaracje_typ = :t", "t", typ);
                EdenPanels.SelectRow(panel, "id", form);
                // No copy on no or on an empty version.
                EdenPanels.Click(panel, "TBAO03BCOPY", "No");
                // Yes, then an empty answer where the version is asked for: no new row is
                // expected.
                EdenPanels.Click(panel, "TBAO03BCOPY", "Yes", "");
                Assert.Equal("11:<xsd/>:/a=Pole A,/b=Pole B", versions());
                // With version 12, the copy must carry the same XSD and both fields, in the same
                // order.
                EdenPanels.Click(panel, "TBAO03BCOPY", "Yes", "12");
                Assert.Equal("11:<xsd/>:/a=Pole A,/b=Pole B 12:<xsd/>:/a=Pole A,/b=Pole B", versions());
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
    }
}
