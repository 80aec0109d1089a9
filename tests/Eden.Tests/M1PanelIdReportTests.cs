using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 017's issue document prints run on the shipped sales panel's current document (moved from PanelIdReportTests).</summary>
    [Collection("Eden")]
    public class M1PanelIdReportTests
    {
        /// <summary>
        /// The report its shipped RapGrid item names, run on the panel's current row, its pages only spooled
        /// (EdenPanels.RunReportItem), its drawing lines without the report's name.
        /// </summary>
        private static List<string> Print(MyControlPanel panel, string item)
        {
            EdenHost.Dialogs.Clear();
            MyPrinter printer;
            try
            {
                printer = EdenPanels.RunReportItem(panel, item, true);
            }
            finally
            {
                panel.MyForm.Dispose();
            }
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            return printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value.Select(l => p.Key + ":" + l.Substring(l.IndexOf(';') + 1))).ToList();
        }

        /// <summary>The report's title line, then its row lines (header values, table, totals, signatures).</summary>
        private static IEnumerable<string> Body(List<string> lines, string title)
        {
            Assert.Contains("1:STR;" + title + ";Verdana;11;1;0;0;0;67.5;20;0;", lines);
            return lines.Where(l => "vpPqn".Contains(l[2]) && char.IsDigit(l[3]));
        }

        /// <summary>A sale's issue document (WZ, one line), the current row of the sale's documents panel SR01VELSAVIK.</summary>
        private static MyControlPanel OpenIssueDocument(string login)
        {
            EdenHost.Connect();
            var document = EdenHost.Scalar(
                "WITH k AS (INSERT INTO kontr (nazwa1, ulica, kod, poczta, nip, nr_kontr) VALUES ('Hurtownia Zet', 'Krótka 2', '80-002', 'Gdańsk', '5830002233', 'K-8') RETURNING id), " +
                "kp AS (INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id), " +
                "t AS (INSERT INTO mg_dowody (typdo, opera, nazwa, i_podpisy, podpis1, podpis2, nazwisko1, nazwisko2, i_egzemplarzy) VALUES " +
                "('WZ', '2', 'Wydanie zewnętrzne', 2, 'Wydał', 'Odebrał', 'Jan Magazynier', 'Piotr Odbiorca', 1) RETURNING id), " +
                "m AS (INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('M02', 'Magazyn boczny') RETURNING id), " +
                "sp AS (INSERT INTO mg_sprzedaz (id_kontr_perso) SELECT id FROM kp RETURNING id) " +
                "INSERT INTO mg_velsavik (id_mg_sprzedaz, id_mg_magazyny, id_mg_dowody, id_kontr_perso, numer, data, nr_dowodu) " +
                "SELECT sp.id, m.id, t.id, kp.id, 14, '2026-03-06', 'FV/8/2026' FROM sp, m, t, kp RETURNING id");
            EdenHost.Execute(
                "WITH j AS (INSERT INTO mg_jmiar (jmiar) VALUES ('szt') RETURNING id), v AS (INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23) RETURNING id), " +
                "s AS (INSERT INTO mg_slin (indek, nazwa, waga, id_mg_jmiar) SELECT 'MLOT', 'Młotek', 0.500, j.id FROM j RETURNING id) " +
                "INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, id_mg_slin, id_mg_jmiar, id_sl_vat, nazwa2, ilosc, cena0) SELECT :d, 1, s.id, j.id, v.id, 'Młotek stalowy', 3.000, 40.00 FROM s, j, v",
                "d", document);
            // The sale's documents (SR01VELSAVIK) opened below its row on the sales panel SR01.
            var sales = M1Shipped.Open(login, "SR01");
            var panel = M1Shipped.Spec(sales, EdenHost.Scalar("SELECT id_mg_sprzedaz FROM mg_velsavik WHERE id = :d", "d", document), "M1SR01VELSAVIK", "SR01VELSAVIK");
            EdenPanels.SelectRow(panel, "id", document);
            return panel;
        }

        [Fact]
        public void Wzfaktura0PrintsTheSalesCurrentIssueDocument()
        {
            var lines = Print(OpenIssueDocument("edenwz0"), "M1WZFAKTURA0");

            // The document read by the panel's id: its header, customer's address, the line, quantity total, weight and signatures.
            Assert.Equal(new[]
            {
                "1:v02;Magazyn:;M02 - Magazyn boczny;Hurtownia Zet;", "1:v02;Data dokumentu:;2026-03-06 00:00:00;Krótka 2;",
                "1:v02;Nr kontrahenta:;K-8;80-002 Gdańsk;", "1:v02;Nr faktury:;FV/8/2026;5830002233;", "1:v02;;;;",
                "1:p01;Lp;Indeks;Indeks;Nazwa;Jm;Ilość;Cena;Wartość;", "1:p02;;;odbiorcy;;;;zakupu;netto;",
                "1:p03;1;MLOT;;Młotek stalowy;szt;3.000;40.00;120.00;",
                "1:p04;;;;Razem;;3.000;",
                "1:q04;Waga towaru: 1.50 kg;;;;", "1:q02;Wydał;Odebrał;", "1:q02;Jan Magazynier;Piotr Odbiorca;", "1:q02;Podpis i data;Podpis i data;",
            }, Body(lines, "Dokument magazynowy: WZ nr 14"));
        }

        [Fact]
        public void Wzfaktura1PrintsTheSalesCurrentIssueDocument()
        {
            var lines = Print(OpenIssueDocument("edenwz1"), "M1WZFAKTURA1");

            // As WZFAKTURA0, its total also of the value.
            Assert.Equal(new[]
            {
                "1:v02;Magazyn:;M02 - Magazyn boczny;Hurtownia Zet;", "1:v02;Data dokumentu:;2026-03-06 00:00:00;Krótka 2;",
                "1:v02;Nr kontrahenta:;K-8;80-002 Gdańsk;", "1:v02;Nr faktury:;FV/8/2026;5830002233;", "1:v02;;;;",
                "1:p01;Lp;Indeks;Indeks;Nazwa;Jm;Ilość;Cena;Wartość;", "1:p02;;;odbiorcy;;;;zakupu;netto;",
                "1:p03;1;MLOT;;Młotek stalowy;szt;3.000;40.00;120.00;",
                "1:p04;;;;Razem;;3.000;;120.00;",
                "1:q04;Waga towaru: 1.50 kg;;;;", "1:q02;Wydał;Odebrał;", "1:q02;Jan Magazynier;Piotr Odbiorca;", "1:q02;Podpis i data;Podpis i data;",
            }, Body(lines, "Dokument magazynowy: WZ nr 14"));
        }

    }
}
