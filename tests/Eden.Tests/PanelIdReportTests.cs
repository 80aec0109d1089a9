using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Document prints run on a panel's current row, none marked: they read the panel's id by name (GetVar("NR01.id")), once IsVar("NR01.id") says it is there.</summary>
    [Collection("Eden")]
    public class PanelIdReportTests
    {
        /// <summary>The panel name's menu and tab rows (iksys.a6) laid anew, the panel opened on its table.</summary>
        private static MyControlPanel Open(string login, string name, string from, params string[] columns)
        {
            EdenHost.Execute("DELETE FROM iksys.a6 WHERE dalvofen IN (:m, :t)", "m", "MMT" + name, "t", "TAB" + name);
            return P1PanelTests.OpenPanel(login, name, string.Join(", ", columns), from, "id", columns);
        }

        /// <summary>
        /// The report run on the panel's current row (or marked rows), its pages only spooled
        /// (EdenPanels.RunReportSpooled), its drawing lines without the report's name.
        /// </summary>
        private static List<string> Print(MyControlPanel panel, string report)
        {
            EdenHost.Dialogs.Clear();
            MyPrinter printer;
            try
            {
                printer = EdenPanels.RunReportSpooled(panel, report);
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
            Assert.Contains("1:STR;" + title + ";Verdana;11;1;0;0;0;10;20;0;", lines);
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
            var panel = Open(login, "SR01VELSAVIK", "mg_velsavik", "id", "numer");
            EdenPanels.SelectRow(panel, "id", document);
            // The sale's panel (SR01) above its documents keeps its current row's id in the form's view.
            panel.MyForm.SaveView(":SR01.id", EdenHost.Scalar("SELECT id_mg_sprzedaz FROM mg_velsavik WHERE id = :d", "d", document));
            return panel;
        }

        [Fact]
        public void Wzfaktura0PrintsTheSalesCurrentIssueDocument()
        {
            var lines = Print(OpenIssueDocument("edenwz0"), "WZFAKTURA0");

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
            var lines = Print(OpenIssueDocument("edenwz1"), "WZFAKTURA1");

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

        [Fact]
        public void Druwr01dokPrintsTheEquipmentsCurrentDocument()
        {
            EdenHost.Connect();
            var document = EdenHost.Scalar(
                "WITH r AS (INSERT INTO wp_rejestry (symbol, nazwa) VALUES ('WP', 'Wyposażenie') RETURNING id), j AS (INSERT INTO wp_jmiar (jmiar) VALUES ('szt') RETURNING id), " +
                "e AS (INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, kod_kreskowy, nazwa, id_wp_jmiar, cena) SELECT r.id, 'INW-1', '2001', 'Wiertarka', j.id, 300 FROM r, j RETURNING id), " +
                "t AS (INSERT INTO wp_typ_dokumentu (symbol, opera, typ, nazwa, i_podpisy, i_egzemplarzy, podpis1, podpis2) VALUES ('PU', '2', 'PU', 'Przekazanie do użytkowania', 2, 1, 'Wydał', 'Przyjął') RETURNING id), " +
                "p AS (INSERT INTO wp_podpisy (id_wp_rejestry, id_wp_typ_dokumentu, podpis1, podpis2) SELECT r.id, t.id, 'Anna Magazyn', 'osoba' FROM r, t), " +
                "o AS (INSERT INTO wp_osoby (osoba, opis) VALUES ('JK', 'Jan Kowalski') RETURNING id), mi AS (INSERT INTO wp_miejsca (miejsce, opis) VALUES ('H1', 'Hala 1') RETURNING id) " +
                "INSERT INTO wp_dokumenty (id_wp_ewidencja, id_wp_typ_dokumentu, id_wp_osoby, id_wp_miejsca, numer_dok, data, ilosc, opis) " +
                "SELECT e.id, t.id, o.id, mi.id, 9, '2026-05-06', 1, 'Do hali' FROM e, t, o, mi RETURNING id");
            var panel = Open("edenwr01dok", "WR01DOK", "wp_dokumenty", "id", "numer_dok");
            EdenPanels.SelectRow(panel, "id", document);

            var lines = Print(panel, "DRUWR01DOK");

            // The document's header, its item, and signers: the register's for this kind, "osoba" the responsible person.
            Assert.Equal(new[]
            {
                "1:v02;Data dokumentu:;06.05.2026 r.;", "1:v02;Numer:;9;", "1:v02;Rejestr:;WP - Wyposażenie;",
                "1:v02;Osoba odpowiedzialna:;JK - Jan Kowalski;", "1:v02;Miejsce użytkowania:;H1 - Hala 1;", "1:v02;Opis:;Do hali;",
                "1:n02;Nr inwentarzowy;Kod kreskowy;Nazwa;J.m.;Ilość;", "1:n01;;;;;;", "1:p01;INW-1;2001;Wiertarka;szt;1;",
                "1:q02;Wydał;Przyjął;", "1:q02;Anna Magazyn;Jan Kowalski;", "1:q02;Podpis i data;Podpis i data;",
            }, Body(lines, "PU - Przekazanie do użytkowania"));
        }
    }
}
