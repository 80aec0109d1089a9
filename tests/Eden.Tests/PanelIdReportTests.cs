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

        /// <summary>A tool store receipt numbered numer (two lines), its register's signers, place and supplier.</summary>
        private static object ToolDocument(int numer)
        {
            var document = EdenHost.Scalar(
                "WITH r AS (INSERT INTO na_rejestry (rejestr, nazwa) VALUES ('N1', 'Narzędziownia') RETURNING id), " +
                "t AS (INSERT INTO na_dowody (typdo, nazwa, opera, i_podpisy, podpis1, podpis2, i_egzemplarzy) VALUES ('PZ', 'Przyjęcie na magazyn', '1', 2, 'Wydał', 'Przyjął', 1) RETURNING id), " +
                "p AS (INSERT INTO na_podpisy (id_na_rejestry, id_na_dowody, podpis1, podpis2) SELECT r.id, t.id, 'Adam Nowak', 'Ewa Lis' FROM r, t), " +
                "mi AS (INSERT INTO na_miejsca (miejsce, nazwa) VALUES ('W1', 'Warsztat') RETURNING id), " +
                "k AS (INSERT INTO kontr (nazwa1, nazwa2, ulica, kod, poczta) VALUES ('Narzędzia', 'Sp. z o.o.', 'Stalowa 3', '80-003', 'Gdańsk') RETURNING id), " +
                "kp AS (INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id), f AS (INSERT INTO ks_faz (nr_dowodu) VALUES ('FZ/3') RETURNING id) " +
                "INSERT INTO na_velsavik (id_na_rejestry, id_na_dowody, id_na_miejsca, id_kontr_perso, id_ks_faz, numer, data, opis) " +
                "SELECT r.id, t.id, mi.id, kp.id, f.id, :n, '2026-05-04', 'Dostawa kluczy' FROM r, t, mi, kp, f RETURNING id", "n", numer);
            EdenHost.Execute(
                "WITH j AS (INSERT INTO na_jmiar (jmiar) VALUES ('szt') RETURNING id), s AS (INSERT INTO na_slin (indek, nazwa, nr_seryjny) VALUES ('KLUCZ', 'Klucz 10', 'S-5') RETURNING id) " +
                "INSERT INTO na_velsavik_pozycje (id_na_velsavik, lporz, id_na_slin, id_na_jmiar, nazwa, ilosc, cena) SELECT :d, x.lp, s.id, j.id, x.n, x.il, 15.50 FROM s, j, " +
                "(VALUES (1, 'Klucz płaski 10', 2), (2, 'Klucz oczkowy 10', 3)) x (lp, n, il)", "d", document);
            return document;
        }

        [Fact]
        public void Nr01aPrintsTheToolStoresCurrentDocument()
        {
            EdenHost.Connect();
            var document = ToolDocument(7);
            var panel = Open("edennr01a", "NR01", "na_velsavik", "id", "numer");
            EdenPanels.SelectRow(panel, "id", document);

            var lines = Print(panel, "NR01A");

            // Register, date, note, supplier with address, place of use, purchase invoice; the line (its serial number
            // below its name) and the quantity total; the register's signers for this kind.
            Assert.Equal(new[]
            {
                "1:v02;Rejestr:;N1 - Narzędziownia;", "1:v02;Data dokumentu:;04.05.2026;", "1:v02;Opis:;Dostawa kluczy;",
                "1:v02;Dostawca:;Narzędzia Sp. z o.o.;", "1:v02;;Stalowa 3;", "1:v02;;Gdańsk 80-003;", "1:v02;Miejsce użytkowania:;W1 Warsztat;",
                "1:v02;Nr fak. zakupowej:;FZ/3;", "1:n02;Lp.;Indeks;Nazwa;J.m.;Ilość;Cena;", "1:n01;;;;;;;",
                "1:P01;1;KLUCZ;Klucz płaski 10\n;szt;2;15.50;", "1:p01;;;S-5 ;;;;", "1:P01;2;KLUCZ;Klucz oczkowy 10\n;szt;3;15.50;", "1:p01;;;S-5 ;;;;",
                "1:p02;;;Razem;;5;;",
                "1:q02;Wydał;Przyjął;", "1:q02;Adam Nowak;Ewa Lis;", "1:q02;Podpis i data;Podpis i data;",
            }, Body(lines, "Przyjęcie na magazyn PZ/7"));
        }

        [Fact]
        public void Nr01aPrintsEachMarkedDocumentFromItsOwnPageInNumberOrder()
        {
            EdenHost.Connect();
            var documents = new[] { ToolDocument(12), ToolDocument(11) };
            var panel = Open("edennr01m", "NR01", "na_velsavik", "id", "numer");
            foreach (var id in documents)
            {
                EdenPanels.SelectRow(panel, "id", id);
                panel.Grid.Selections.SelectRange(GridRangeInfo.Row(panel.Grid.Binder.PositionToRowIndex(panel.ControlPanelController.Position)), true);
            }

            var lines = Print(panel, "NR01A");

            // Not the current document (11) twice: each marked one, by number, page 2 opened for the second.
            Assert.Equal(new[] { "1:PZ/11", "2:PZ/12" }, lines.Where(l => l.Contains(";Przyjęcie na magazyn PZ/")).Select(l => l.Split(':')[0] + ":" + l.Split(';')[1].Split(' ').Last()));
        }
    }
}
