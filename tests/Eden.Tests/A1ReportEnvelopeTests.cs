/*
 * Seeds a customer with two contact addresses, a person link, a register and an outgoing letter in
 * one SQL statement. It writes an RTF envelope template next to the executable and runs the
 * envelope item on SEK01W, answering the envelope kind dialog. The spooled page is checked in
 * three layers. The first is the address strings with their coordinates. The second is the frame
 * lines and the RTF entry. The third is the RTF stream, plus the tag and value arrays that fill
 * its fields. OpenEnvelopes also rewrites the newest firm configuration row, whose values are
 * expected in those fields.
 */
using System;
using System.IO;
using System.Linq;
using Eden.Src.Gui.Controls;
using Eden.Src.Utils;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 013's envelopes (KOPERTASE), run on the outgoing letters panel SEK01W as its shipped RapGrid item runs them.</summary>
    [Collection("Eden")]
    public class A1ReportEnvelopeTests
    {
        /// <summary>
        /// Writes the envelope template where GetPath(0) points (eports beside Eden.exe),
        /// adds the envelope kind and opens the shipped outgoing letters panel SEK01W on the module form MMA1.
        /// </summary>
        private static MyControlPanel OpenEnvelopes(string template)
        {
            // Only the newest configuration row is changed. The doubled apostrophes are SQL
            // escapes, so the stored name holds single quotes, which the report drops.
            EdenHost.Execute("UPDATE iksys.nf_cnf SET nazwa_linia_2 = 'Oddział ''Południe''', ulica = 'ul. Wąska', numer = '3', kodpo = '33-100', nip = '8730001122' " +
                "WHERE id = (SELECT max(id) FROM iksys.nf_cnf)");
            // The value holds the numbers the envelope is drawn from; the expected address lines
            // start at its first two, 120 and 60.
            EdenHost.Execute("INSERT INTO se_slownik (kod, display, value) VALUES ('KOPERTASE', 'C5 z okienkiem', '120,60,220,110,1')");
            var eports = Path.Combine(LocalAppPathProvider.GetExecutableDirectory(), "eports");
            Directory.CreateDirectory(eports);
            // The very name the report builds (a backslash before the file name).
            File.WriteAllText(eports + "\\" + "KOPERTASE.RTF", template);
            var panel = EdenPanels.OpenModuleTab("MMMODA1", "MMA1WYCHODZACA", "SEK01W");
            Assert.True(panel != null, string.Join(" | ", EdenHost.Dialogs));
            return panel;
        }

        private const string Template = @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs20 Nie drukowane\par ##HEADER <<FIRMA numer nip>> <<FIRMA kod pocztowy>> <<FIRMA nazwa poczty>>\par ## stopka\par}";

        [Fact]
        public void KopertaseDrawsTheCustomersContactAddressAtTheChosenEnvelopesPlaceUnderTheFirmsTemplate()
        {
            EdenHost.LogInNewUser("edenkopa1", "Kasia Koperta", "Kop#2026ertA1", "Biuro Kopert", "Tarnów", "DEM", 1);
            // Each CTE feeds the next. The customer id flows into both contact rows, and the
            // person link takes that id once through DISTINCT. The letter item joins the register
            // and the link, so the returned id is the single letter to select.
            var letter = Convert.ToInt64(EdenHost.Scalar(
                "WITH k AS (INSERT INTO kontr (nip, skrot, nazwa1, nazwa2, ulica, kod, poczta, kraj) VALUES ('5550000077', 'DELTA', 'Delta stara', NULL, 'ul. Stara 1', '00-001', 'Warszawa', 'Polska') RETURNING id), " +
                "c AS (INSERT INTO kontr_kontakt (id_kontr, rodzaj, lpadres, nazwa1, nazwa2, nazwa3, ulica, kod, poczta, kraj) " +
                "SELECT id, 'K', 1, 'Delta Stara', NULL, NULL, 'ul. Dawna 9', '00-009', 'Warszawa', 'Polska' FROM k UNION ALL " +
                "SELECT id, 'K', 2, 'Delta sp. z o.o.', 'Dział Zakupów', NULL, 'ul. Nowa 5', '31-200', 'Kraków', 'Polska' FROM k RETURNING id_kontr), " +
                "p AS (INSERT INTO kontr_perso (kp, id_kontr) SELECT DISTINCT 'K', id_kontr FROM c RETURNING id), " +
                "r AS (INSERT INTO se_korespondencja (numer, nazwa) VALUES ('RW/9', 'Wychodząca') RETURNING id) " +
                "INSERT INTO se_korespondencja_poz (id_se_korespondencja, lporz, rodzaj, znak, adresat, id_kontr_perso, zlepr) " +
                "SELECT r.id, 1, 'W', 'WY/1', 'Delta', p.id, 'K' FROM r, p RETURNING id"));
            var panel = OpenEnvelopes(Template);
            EdenPanels.SelectRow(panel, "id", letter);
            EdenHost.Dialogs.Clear();

            // The trailing answer picks the envelope kind when the report asks which one to use.
            var printer = EdenPanels.RunReportItem(panel, "BSEK01WKOPERTA", false, "C5 z okienkiem");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Wybierz rodzaj koperty"), dialogs);
            // Single fails if the report spooled more than one page.
            Assert.Single(printer.myImage.Spooler);
            // Each address line below sits 5 units under the previous one (60, 65, 70, 75, 80), so
            // a skipped blank line moves every following line up by 5.
            var page = printer.myImage.Spooler.Values.Single();
            // The newest contact address, its blank third name line skipped (the street moves up).
            Assert.Equal(new[]
            {
                "KOPERTASE;STR;Delta sp. z o.o.;Arial;11;1;0;0;0;120;60;0;",
                "KOPERTASE;STR;Dział Zakupów;Arial;11;1;0;0;0;120;65;0;",
                "KOPERTASE;STR;ul. Nowa 5;Arial;11;1;0;0;0;120;70;0;",
                "KOPERTASE;STR;31-200 Kraków;Arial;11;1;0;0;0;120;75;0;",
                "KOPERTASE;STR;Polska;Arial;11;1;0;0;0;120;80;0;",
            }, page.Where(line => line.Contains(";Arial;11;")));
            Assert.Contains("KOPERTASE;LIN;0;115;225;115;220;220;220;1;", page);
            Assert.Contains("KOPERTASE;LIN;225;0;225;115;220;220;220;1;", page);
            Assert.Contains(page, line => line.StartsWith("KOPERTASE;RTF;0;0;190;0;RTF91;RTF91_POLA;RTF91;"));
            // The template's header part, its tags paired by position with the firm's values (apostrophes dropped).
            var image = printer.myImage;
            using (var rtf = new System.Windows.Forms.RichTextBox())
            {
                // The RTF spooled under the key named in the RTF line is loaded back into a rich
                // text box so its visible text can be searched.
                rtf.LoadFile(new MemoryStream(image.SpoolStream["RTF91"].ToArray()), System.Windows.Forms.RichTextBoxStreamType.RichText);
                // The text before the header marker is absent from the spooled RTF, and so is the
                // footer part. The tag itself stays in, to be filled from the arrays below.
                Assert.DoesNotContain("drukowane", rtf.Text);
                Assert.DoesNotContain("stopka", rtf.Text);
                Assert.Contains("<<FIRMA kod pocztowy>>", rtf.Text);
            }
            // The two arrays are parallel: a tag's index in the tag list is the index of its
            // value.
            var tags = image.SpoolVariant["RTF91_POLA"].Select(v => v?.ToString()).ToList();
            var values = image.SpoolVariant["RTF91"];
            Assert.Equal("8730001122", values[tags.IndexOf("<<FIRMA numer nip>>")]);
            Assert.Equal("33-100", values[tags.IndexOf("<<FIRMA kod pocztowy>>")]);
            // This value comes from the city passed at login, not from the configuration update.
            Assert.Equal("Tarnów", values[tags.IndexOf("<<FIRMA nazwa poczty>>")]);
            Assert.Equal("Oddział Południe", values[tags.IndexOf("<<FIRMA drugi człon nazwy>>")]);
            // A tag with no value maps to an empty string, not to a missing entry.
            Assert.Equal("", values[tags.IndexOf("<<sygnatura>>")]);
            panel.MyForm.Dispose();
        }
    }
}
