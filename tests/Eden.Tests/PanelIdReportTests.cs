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
