using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 017's prints started from M1 panels shipped since (170_report_m1_document_line_labels.sql).</summary>
    [Collection("Eden")]
    public class M1DocumentLineLabelsTests
    {
        [Fact]
        public void Bmr01speckk1PrintsTheLinesLabelWithBarCodeIndexNameLocationAndProject()
        {
            EdenHost.Connect();
            var store = EdenHost.Scalar("INSERT INTO mg_magazyny (magazyn, id_mg_aslin) VALUES ('EK', 9711) RETURNING id");
            var project = EdenHost.Scalar("WITH r AS (INSERT INTO produkcja.projekt_rejestr (rejestr) VALUES ('PR') RETURNING id) " +
                "INSERT INTO produkcja.projekt (id_projekt_rejestr, rok_kal, nr_projekt, nr_projekt2) SELECT id, 2026, 42, 3 FROM r RETURNING id");
            var document = EdenHost.Scalar("INSERT INTO mg_velsavik (id_mg_magazyny, numer, opera, id_mg_dowody, rok_kal, id_projekt) " +
                "VALUES (:m, 1, '1', (SELECT min(id) FROM mg_dowody), 2026, :p) RETURNING id", "m", store, "p", project);
            var line = EdenHost.Scalar("WITH l AS (INSERT INTO mg_lokalizacja (regal, sektor, polka) VALUES ('R2', 'S1', 'P4') RETURNING id), " +
                "s AS (INSERT INTO mg_slin (indek, nazwa, indek_eto, id_mg_lokalizacja) SELECT 'ETK-01', 'Kątownik', 'W-77', id FROM l RETURNING id), " +
                "k AS (INSERT INTO mg_kody_kreskowe (id_mg_slin, kod_kreskowy) SELECT id, '5901234123457' FROM s) " +
                "INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, opera, ilosc, id_mg_slin) SELECT :d, 1, '1', 5, id FROM s RETURNING id", "d", document);
            EdenHost.Execute("INSERT INTO mg_dowody_combo (id_mg_dowody, id_mg_magazyny) VALUES ((SELECT min(id) FROM mg_dowody), :m)", "m", store);
            var documents = M1Shipped.Open("edenbmr01kk1", "MR01");
            var lines = M1Shipped.Spec(documents, document, "M1MR01SPEC", "MR01SPEC");
            EdenPanels.SelectRow(lines, "id", line);
            var printer = EdenPanels.RunReportItem(lines, "BMR01SPECKK1", false);
            Assert.DoesNotContain(EdenHost.Dialogs, d => d.Contains("Błąd"));
            var texts = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value)
                .Select(l => l.Split(';')).Where(f => f[1] == "STR" || f[1] == "BAR").Select(f => f[1] == "BAR" ? f[3] : f[2]);

            // The item's bar code, its index, name, location (rack-sector-shelf, no place named) and own index.
            Assert.Equal(new[] { "5901234123457", "ETK-01", "Kątownik", "R2-S1-P4", "W-77" }, texts);
            documents.MyForm.Dispose();
        }
    }
}
