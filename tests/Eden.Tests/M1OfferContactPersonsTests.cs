/*
 * Seeds a galvanizing offer with its register, a contractor and a contact person of that
 * contractor. It adds the contact below the offer on the OC_KONTAKT specification and checks that
 * exactly one link row was saved. It then prints the offer's order letter, whose spooled text must
 * carry the contact's full name and mobile number.
 */
using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// M1's registers that nothing filled, entered on their panels (347_m1_gratings_galvanizing_production_registers_contacts.sql):
    /// a galvanizing offer's contact person added on OC_KONTAKT below the offer is named on its order letter BOCR01ZLECENIE.
    /// </summary>
    [Collection("Eden")]
    public class M1OfferContactPersonsTests
    {
        [Fact]
        public void ContactAddedBelowAGalvanizingOfferIsNamedOnItsOrderLetter()
        {
            EdenHost.Connect();
            // One statement chains register, contractor and contractor person and inserts the
            // offer referencing them, returning the offer id.
            var offer = EdenHost.Scalar(
                "WITH r AS (INSERT INTO ocynk.oc_rejestry (rejestr, netto_brutto) VALUES ('KT', 'N') RETURNING id), " +
                "k AS (INSERT INTO kontr (nazwa1, nip, nr_kontr) VALUES ('Cynkbud', '5550002222', '78') RETURNING id), " +
                "kp AS (INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id) " +
                "INSERT INTO ocynk.oc_oferta (rok_kal, numer, id_oc_rejestry, data, id_kontr_perso) SELECT 2035, 4, r.id, '2035-05-06', kp.id FROM r, kp RETURNING id");
            // The contact is tied to the contractor found by the NIP used just above.
            var contact = EdenHost.Scalar("INSERT INTO kontr_os_kontakt (id_kontr, imie, nazwisko, tel_kom) " +
                "SELECT k.id, 'Ewa', 'Lis', '600300400' FROM kontr k WHERE k.nip = '5550002222' RETURNING id");
            var offers = M1Shipped.Open("edenockt347", "OCR01");
            try
            {
                var contacts = M1Shipped.Spec(offers, offer, "M1OCR01KONTAKT", "OC_KONTAKT");
                var said = M1DictionariesRegistersTests.AddAndSave(contacts, "id_kontr_os_kontakt", contact);
                Assert.True(Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ocynk.oc_kontakt WHERE id_oc_oferta = :o AND id_kontr_os_kontakt = :c",
                    "o", offer, "c", contact)) == 1, said);

                EdenPanels.SelectRow(offers, "id", offer);
                EdenHost.Dialogs.Clear();
                var printer = EdenPanels.RunReportItem(offers, "M1BOCR01ZLECENIE", false);
                // Drops each spooled line's first field, so every line starts with its kind, such
                // as STR followed by the text.
                var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).Select(l => l.Substring(l.IndexOf(';') + 1)).ToList();
                // The failure message lists the dialogs and every STR line, to show what was
                // printed instead.
                Assert.True(lines.Any(l => l.StartsWith("STR;Ewa Lis;")) && lines.Any(l => l.StartsWith("STR;600300400;")),
                    string.Join(" | ", EdenHost.Dialogs) + " / " + string.Join(" | ", lines.Where(l => l.StartsWith("STR;"))));
            }
            finally
            {
                offers.MyForm.Dispose();
            }
        }
    }
}
