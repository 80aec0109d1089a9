/*
 * Drives the OCR01 offer panel's buttons against a live database and checks what they commit. Each
 * test connects through EdenHost and inserts its own rows with Id. It opens the shipped OCR01
 * panel and runs a button on one offer with M1Shipped.Run, passing the answers its dialogs should
 * get. The returned dialog text and follow-up queries are then asserted, and the form is disposed
 * in a finally block so a failed assertion does not leave it open. The last test edits an offer
 * line through EdenPanels.EditRow and reads back the columns the edit fills.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The galvanizing offers' buttons on OCR01's tool strip (approve, take back, cancel, copy, delete) and the rules
    /// of the offer lines' columns OCR01SPEC_id_mg_slin and OCR01SPEC_ilosc.</summary>
    [Collection("Eden")]
    public class M1GalvanizingOfferButtonsTests
    {
        /// <summary>
        /// Appends RETURNING id to the given INSERT, so the key of the new row comes back as a
        /// scalar; the name/value pairs go to EdenHost.Scalar as bind parameters and the key is
        /// converted to long.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>
        /// Reads the status straight from the table, so the assertions see what the buttons
        /// committed rather than what the panel's grid shows.
        /// </summary>
        private static object Status(long offer) => EdenHost.Scalar("SELECT status FROM ocynk.oc_oferta WHERE id = :o", "o", offer);

        [Fact]
        public void Bocr01zApprovesBocr01cTakesBackAndBocr01aCancelsTheOffer()
        {
            EdenHost.Connect();
            // The offer starts at status 0, and the three buttons run in sequence on the same row,
            // so each one starts from the status the last one left: 0 becomes 1 on approve, goes
            // back to 0 on take back, and becomes -1 on cancel.
            var offer = Id("INSERT INTO ocynk.oc_oferta (rok_kal, numer, status) VALUES (2035, 1, 0)");
            var panel = M1Shipped.Open("edenocr01z", "OCR01");
            try
            {
                M1Shipped.Run(panel, offer, "M1BOCR01Z");
                Assert.Equal(1, Convert.ToInt32(Status(offer)));
                M1Shipped.Run(panel, offer, "M1BOCR01C");
                Assert.Equal(0, Convert.ToInt32(Status(offer)));
                // Cancel is given no answers, so an empty dialog array shows it raised no message;
                // the array is also the failure text.
                var dialogs = M1Shipped.Run(panel, offer, "M1BOCR01A");
                Assert.True(dialogs.Length == 0, dialogs);
                Assert.Equal(-1, Convert.ToInt32(Status(offer)));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void Bocr01copyCopiesTheOfferWithItsLinesAsTheNextNumberOfItsRegisterInTheYearChosen()
        {
            EdenHost.Connect();
            // Seeds an M1 module row and 'ROK' dictionary entries for 2021 and 2022, each guarded
            // by NOT EXISTS so reruns on the same database add no duplicates.
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal) SELECT 'M1', extract(year FROM current_date) WHERE NOT EXISTS (SELECT 1 FROM iksys.moduly WHERE modul = 'M1'); " +
                "INSERT INTO iksys.sl_literalny (kods, wartosc) SELECT 'ROK', y FROM (VALUES ('2021'), ('2022')) v (y) " +
                "WHERE NOT EXISTS (SELECT 1 FROM iksys.sl_literalny WHERE kods = 'ROK' AND wartosc = y)");
            var register = Id("INSERT INTO ocynk.oc_rejestry (rejestr, netto_brutto) VALUES ('CP', 'N')");
            var other = Id("INSERT INTO ocynk.oc_rejestry (rejestr, netto_brutto) VALUES ('CQ', 'N')");
            var offer = Id("INSERT INTO ocynk.oc_oferta (rok_kal, id_oc_rejestry, numer, status, transport) VALUES (2021, :r, 3, 1, 'K')", "r", register);
            // Register CP already has number 4 in 2022 and register CQ has 9, so the expected copy
            // number of 5 shows numbering follows the offer's own register within the target year:
            // 4 + 1, not 9 + 1.
            EdenHost.Execute("INSERT INTO ocynk.oc_oferta (rok_kal, id_oc_rejestry, numer) VALUES (2022, :r, 4), (2022, :q, 9); " +
                "INSERT INTO ocynk.oc_oferta_spec (id_oc_oferta, lporz, nazwa, ilosc, cena) VALUES (:o, 1, 'Słup', 2, 3.5), (:o, 2, 'Brama', 1, 7)",
                "r", register, "q", other, "o", offer);
            var panel = M1Shipped.Open("edenocr01cp", "OCR01");
            try
            {
                // The year prompt closed: nothing is copied.
                var cancelled = M1Shipped.Run(panel, offer, "M1BOCR01COPY", "Yes");
                Assert.Contains("Kopiowanie anulowane", cancelled);
                // Number 5 in 2022 is what a finished copy would get, so a count of zero here
                // proves the cancelled run wrote nothing.
                Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ocynk.oc_oferta WHERE rok_kal = 2022 AND numer = 5")));
                // The answers are Yes to the confirmation, 2022 as the year and OK to the result
                // message.
                var dialogs = M1Shipped.Run(panel, offer, "M1BOCR01COPY", "Yes", "2022", "OK");
                Assert.Contains("Czy chcesz przekopiować ofertę 3/CP/2021 na nową ?", dialogs);
                Assert.Contains("Utworzono ofertę 5/CP/2022", dialogs);
                // The expected text reads as follows: number 5, status back to 0 although the
                // source had 1, transport K carried over, two lines, then names with prices sorted
                // by name. The numer = 4 exclusion leaves only the copy among register CP's 2022
                // offers.
                Assert.Equal("5 0 K 2|Brama 7.00|Słup 3.50", EdenHost.Scalar(
                    "SELECT concat(o.numer, ' ', o.status, ' ', o.transport, ' ', (SELECT count(*) FROM ocynk.oc_oferta_spec WHERE id_oc_oferta = o.id), '|', " +
                    "(SELECT string_agg(nazwa || ' ' || cena, '|' ORDER BY nazwa) FROM ocynk.oc_oferta_spec WHERE id_oc_oferta = o.id)) " +
                    "FROM ocynk.oc_oferta o WHERE o.rok_kal = 2022 AND o.id_oc_rejestry = :r AND o.id <> ALL (SELECT id FROM ocynk.oc_oferta WHERE numer = 4)", "r", register));
                // The source offer still has both of its lines, so copying does not move them.
                Assert.Equal(2L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ocynk.oc_oferta_spec WHERE id_oc_oferta = :o", "o", offer)));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void Bocr01delDeletesTheOfferWithItsLinesOnlyWhenConfirmed()
        {
            EdenHost.Connect();
            var register = Id("INSERT INTO ocynk.oc_rejestry (rejestr, netto_brutto) VALUES ('DL', 'B')");
            var offer = Id("INSERT INTO ocynk.oc_oferta (rok_kal, id_oc_rejestry, numer) VALUES (2036, :r, 2)", "r", register);
            var line = Id("INSERT INTO ocynk.oc_oferta_spec (id_oc_oferta, lporz, nazwa) VALUES (:o, 1, 'Kratka')", "o", offer);
            // Gives the offer one dependent row in each further table the delete must clear: a
            // calculation under the line and a contact under the offer.
            EdenHost.Execute("INSERT INTO ocynk.oc_oferta_spec_kalkulacja (id_oc_oferta_spec, cena_min) VALUES (:l, 1); " +
                "INSERT INTO ocynk.oc_kontakt (id_oc_oferta) VALUES (:o)", "l", line, "o", offer);
            // Joins four counts into one string: the offer, its lines, the line's calculations and
            // its contacts. It reads '1111' while everything exists and '0000' once all of it is
            // gone.
            const string count = "SELECT concat((SELECT count(*) FROM ocynk.oc_oferta WHERE id = :o), (SELECT count(*) FROM ocynk.oc_oferta_spec WHERE id_oc_oferta = :o), " +
                "(SELECT count(*) FROM ocynk.oc_oferta_spec_kalkulacja WHERE id_oc_oferta_spec = :l), (SELECT count(*) FROM ocynk.oc_kontakt WHERE id_oc_oferta = :o))";
            var panel = M1Shipped.Open("edenocr01del", "OCR01");
            try
            {
                // Answering No refuses the delete, and every row is left in place.
                var kept = M1Shipped.Run(panel, offer, "M1BOCR01DEL", "No", "OK");
                Assert.Contains("Usunięie oferty 2/DL/2036 przerwane.", kept);
                Assert.Equal("1111", EdenHost.Scalar(count, "o", offer, "l", line));
                var dialogs = M1Shipped.Run(panel, offer, "M1BOCR01DEL", "Yes", "OK");
                Assert.Contains("Czy chcesz usunąć ofertę 2/DL/2036 ?", dialogs);
                Assert.Contains("Oferta usunięta", dialogs);
                Assert.Equal("0000", EdenHost.Scalar(count, "o", offer, "l", line));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void Ocr01specItemGivesTheLineItsNameAndUnitAndTheQuantityItsWeight()
        {
            EdenHost.Connect();
            // Item OCS-1 carries unit ocs, so choosing it on a line can be checked to copy both
            // the item's name and the unit's id.
            var unit = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('ocs')");
            var item = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar) VALUES ('OCS-1', 'Barierka ocynkowana', :j)", "j", unit);
            var register = Id("INSERT INTO ocynk.oc_rejestry (rejestr, netto_brutto) VALUES ('SL', 'N')");
            var offer = Id("INSERT INTO ocynk.oc_oferta (rok_kal, id_oc_rejestry, numer) VALUES (2037, :r, 1)", "r", register);
            // The line starts named 'stara' with weight 4, values the edits below must either
            // overwrite or keep.
            var line = Id("INSERT INTO ocynk.oc_oferta_spec (id_oc_oferta, lporz, nazwa, ilosc_kg) VALUES (:o, 1, 'stara', 4)", "o", offer);
            var panel = M1Shipped.Open("edenocr01sl", "OCR01");
            try
            {
                ((ToolStripComboBox)EdenPanels.FindItem(panel, "OCR01_id_oc_rejestry")).ComboBox.SelectedValue = register.ToString();
                var lines = M1Shipped.Spec(panel, offer, "M1OCR01SPEC", "OCR01SPEC");
                Application.DoEvents();
                // Sets id_mg_slin on the line and reads back the listed columns joined by spaces:
                // the item's name, then the unit's id.
                Assert.Equal("Barierka ocynkowana " + unit, EdenPanels.EditRow(lines, line, "id_mg_slin", false, 3, new object[] { "id_mg_slin", item }, "nazwa", "id_mg_jmiar"));
                // With no item the name stays.
                Assert.Equal("stara", EdenPanels.EditRow(lines, line, "id_mg_slin", false, 3, new object[] { "id_mg_slin", DBNull.Value }, "nazwa"));
                // A quantity of 12.5 is copied into ilosc_kg.
                Assert.Equal("12.5", EdenPanels.EditRow(lines, line, "ilosc", false, 3, new object[] { "ilosc", 12.5m }, "ilosc_kg"));
                // An empty quantity leaves the weight.
                Assert.Equal("4.000", EdenPanels.EditRow(lines, line, "ilosc", false, 3, new object[] { "ilosc", DBNull.Value }, "ilosc_kg"));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
    }
}
