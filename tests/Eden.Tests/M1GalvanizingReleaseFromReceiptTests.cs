/*
 * Checks the BOCR05SPECOP button, which writes a chosen receipt line into the release shown above
 * the lines. Two clients each get a receipt with lines, and the lines panel under release 601 must
 * list only its own client's receipt lines. Running the button on the 'Belka' line appends it
 * after the release's existing line. Running it under release 602, whose status is 1, shows the
 * approval message and adds nothing.
 */
using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A galvanizing release's lines written from its client's receipt lines (OCR05SPECO below OCR05, BOCR05SPECOP; 177_m1_invoice_imprints_harness_searches_release_lines.sql).</summary>
    [Collection("Eden")]
    public class M1GalvanizingReleaseFromReceiptTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void Bocr05specopWritesTheChosenReceiptLineToTheOpenReleaseAndRefusesAnApprovedOne()
        {
            EdenHost.Connect();
            var client = Id("INSERT INTO kontr_perso (kp) VALUES ('K')");
            // A second client with the same kp gets its own receipt, so the list can be checked to
            // leave out other clients' lines.
            var otherClient = Id("INSERT INTO kontr_perso (kp) VALUES ('K')");
            var receipt = Id("INSERT INTO ocynk.oc_przyjecie (numer, status, id_kontr_perso) VALUES (501, 1, :k)", "k", client);
            Id("INSERT INTO ocynk.oc_przyjecie_spec (id_oc_przyjecie, lporz, nazwa, ilosc, ilosc_kg) VALUES (:p, 1, 'Kratka', 4, 12.5)", "p", receipt);
            var beam = Id("INSERT INTO ocynk.oc_przyjecie_spec (id_oc_przyjecie, lporz, nazwa, ilosc, ilosc_kg) VALUES (:p, 2, 'Belka', 2, 80)", "p", receipt);
            var foreign = Id("INSERT INTO ocynk.oc_przyjecie (numer, status, id_kontr_perso) VALUES (502, 1, :k)", "k", otherClient);
            Id("INSERT INTO ocynk.oc_przyjecie_spec (id_oc_przyjecie, lporz, nazwa, ilosc) VALUES (:p, 1, 'Obca', 1)", "p", foreign);
            var release = Id("INSERT INTO ocynk.oc_wydanie (numer, status, id_kontr_perso) VALUES (601, 0, :k)", "k", client);
            // An existing line at lporz 1 shows the written line is appended as lporz 2 rather
            // than replacing it.
            Id("INSERT INTO ocynk.oc_wydanie_spec (id_oc_wydanie, lporz, nazwa, ilosc) VALUES (:w, 1, 'Wcześniejsza', 1)", "w", release);
            var approved = Id("INSERT INTO ocynk.oc_wydanie (numer, status, id_kontr_perso) VALUES (602, 1, :k)", "k", client);
            var panel = M1Shipped.Open("edenbocr05specop", "OCR05");

            var lines = M1Shipped.Spec(panel, release, "M1OCR05SPECO", "OCR05SPECO");
            // Reads nazwa from every row of the lines panel in order, so 'Obca' from the other
            // client's receipt must be absent.
            Assert.Equal("Kratka,Belka", string.Join(",", Enumerable.Range(0, lines.ControlPanelController.Count).Select(i => lines.ControlPanelController.GetCellValue(i, "nazwa"))));
            var dialogs = M1Shipped.Run(lines, beam, "M1BOCR05SPECOP", "Yes");

            Assert.True(dialogs.Contains("Czy chcesz utworzyć wydanie z zaznaczonych pozycji przyjęcia ?") && dialogs.Contains("Dopisano pozycji wydania: 1"), dialogs);
            // Each line reads as lporz:nazwa:ilosc:ilosc_kg. concat_ws skips the earlier line's
            // null weight, giving 1:Wcześniejsza:1, while Belka brings both its quantity 2 and its
            // weight 80.
            Assert.Equal("1:Wcześniejsza:1 2:Belka:2:80", EdenHost.Scalar(
                "SELECT string_agg(concat_ws(':', lporz, nazwa, ilosc::float8, ilosc_kg::float8), ' ' ORDER BY lporz) FROM ocynk.oc_wydanie_spec WHERE id_oc_wydanie = :w", "w", release));

            lines = M1Shipped.Spec(panel, approved, "M1OCR05SPECO", "OCR05SPECO");
            dialogs = M1Shipped.Run(lines, beam, "M1BOCR05SPECOP", "Yes");
            // Under the approved release the button shows the approval message and reports no
            // written lines.
            Assert.True(dialogs.Contains("Wydanie towaru zatwierdzone") && !dialogs.Contains("Dopisano"), dialogs);
            // The approved release still has no lines at all.
            Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM ocynk.oc_wydanie_spec WHERE id_oc_wydanie = :w", "w", approved));
            panel.MyForm.Dispose();
        }
    }
}
