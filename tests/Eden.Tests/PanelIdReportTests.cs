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
