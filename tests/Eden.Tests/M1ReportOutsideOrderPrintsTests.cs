/*
 * Order seeds one outside production order of register STA for a project of register PZC, with two
 * lines and the project's estimate positions, and returns the order's id. Each test calls Order,
 * opens the shipped OR02 tab, selects that order and runs a print. Table lines are compared after
 * their report and kind prefix and trailing semicolons are stripped. The second test also links
 * the lines to a harness project and seeds a basket. The seeded rows are not deleted; each test
 * disposes its form at the end.
 */
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The outside production order's prints on OR02's tool strip (180_report_m1_outside_order_cost_estimate.sql).</summary>
    [Collection("Eden")]
    public class M1ReportOutsideOrderPrintsTests
    {
        /// <summary>An order of register STA for a project, with two lines made for a position under the project's estimate position "Rama".</summary>
        private static object Order()
        {
            EdenHost.Connect();
            // Register PZC, year 2026 and numbers 17 and 2 give the card number 2026/PZC/17.2
            // expected below.
            var project = EdenHost.Scalar("WITH r AS (INSERT INTO produkcja.projekt_rejestr (rejestr) VALUES ('PZC') RETURNING id) " +
                "INSERT INTO produkcja.projekt (id_projekt_rejestr, rok_kal, nr_projekt, nr_projekt2, projekt) SELECT id, 2026, 17, 2, 'Linia lakiernicza' FROM r RETURNING id");
            // Register STA, number 8 and year 2026 give the list number STA/8/2026.
            var order = EdenHost.Scalar("WITH r AS (INSERT INTO mg_zam_rejestry (rejestr) VALUES ('STA') RETURNING id) " +
                "INSERT INTO mg_zam_obce (id_mg_zam_rejestry, id_projekt, data, numer, rok_kal, opis, os_potwierdzajaca, status) " +
                "SELECT id, :p, '2026-03-05', 8, 2026, 'Pilne', 'Anna Tokarz', 0 FROM r RETURNING id", "p", project);
            // Two lines whose NULL dimensions and operations print as empty fields; their ids come
            // back as one array ordered by id.
            var lines = EdenHost.Scalar("WITH l AS (INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, nazwa_1, ilosc_1, nazwa, fi_1, x_1, y_1, z_1, " +
                "material_1, obrobka_1, obrobka_2, ilosc, opis, ciecie, szlifowanie) VALUES " +
                "(:o, 1, 'Wspornik', 4, 'S235', NULL, 120, 40, 8, 'S235', 'Piła', 'Frezowanie', 12.5, 'Stępić', true, false), " +
                "(:o, 2, 'Wałek', 2, 'C45', 30, 250, NULL, NULL, 'C45', 'Toczenie', NULL, 3.2, NULL, false, true) RETURNING id) " +
                "SELECT array_agg(id ORDER BY id) FROM l", "o", order);
            // Three estimate positions by path: {1}, named over two lines; its child {1,3},
            // holding the order's line ids; and an unrelated {2}. The header must show top
            // position 1 with the newline in its name printed as a space.
            EdenHost.Execute("INSERT INTO produkcja.kosztorys (id_table, sciezka, sciezka_t, nazwa, id_mg_zam_obce_poz) VALUES " +
                "(:p, '{1}', '1', E'Rama\nspawana', '{}'), (:p, '{1,3}', '1.3', 'Wsporniki', :l), (:p, '{2}', '2', 'Osprzęt', '{}')",
                "p", project, "l", lines);
            return order;
        }

        [Fact]
        public void Bpro01zcPrintsTheOrderWithItsProjectEstimatePositionAndLines()
        {
            var order = Order();
            var panel = M1Shipped.Open("edenbpro01zc", "OR02");
            EdenPanels.SelectRow(panel, "id", order);
            EdenHost.Dialogs.Clear();
            var lines = S1ReportTests.AllLines(EdenPanels.RunReportItem(panel, "M1BPRO01ZC", false));
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));

            // The header: project, issuer, the project's card number, the order's date and number, notes,
            // and the estimate's top position of the lines' position (its name on one line).
            Assert.Contains(lines, l => l.StartsWith("BPRO01ZC;p05;Nazwa projektu;;1. Rama spawana;"));
            Assert.Contains(lines, l => l.StartsWith("BPRO01ZC;p05;Wystawił zamówienie;;Anna Tokarz;"));
            Assert.Contains(lines, l => l.StartsWith("BPRO01ZC;p03;Nr karty;;2026/PZC/17.2;"));
            Assert.Contains(lines, l => l.StartsWith("BPRO01ZC;p03;Data i numer listy;;2026-03-05   STA/8/2026;"));
            Assert.Contains(lines, l => l.StartsWith("BPRO01ZC;p05;Uwagi;;Pilne;"));
            // The lines in their order, the weight shown for register STA.
            Assert.Equal(new[] { "1;Wspornik;4;S235;;120.000;40.000;8.000;Piła;Frezowanie;;12.5;Stępić", "2;Wałek;2;C45;30.000;250.000;;;Toczenie;;;3.2" },
                lines.Where(l => l.StartsWith("BPRO01ZC;p02;")).Select(l => l.Substring("BPRO01ZC;p02;".Length).TrimEnd(';')));
            panel.MyForm.Dispose();
        }
    

        [Fact]
        public void Bpro01zc1OutPrintsTheLinesNumberedByHarnessProjectWithTheirBasketAndOperations()
        {
            var order = Order();
            // Both lines of the order are set to one harness project with numbers W12 and 4 and
            // customer K-901.
            EdenHost.Execute("WITH w AS (INSERT INTO produkcja.wiazki_projekt (nr_projekt, nr_projekt2, nr_klient, nazwa_projektu) VALUES ('W12', '4', 'K-901', 'Szafa') RETURNING id) " +
                "UPDATE mg_zam_obce_poz SET id_wiazki_projekt = (SELECT id FROM w) WHERE id_mg_zam_obce = :o", "o", order);
            // The basket row is not linked to the harness project by id; only its customer number
            // and project name match.
            EdenHost.Execute("INSERT INTO produkcja.wiazki_koszyk (nr_klient, nazwa_projektu, koszyk) VALUES ('K-901', 'Szafa', 'B7')");
            var panel = M1Shipped.Open("edenbpro01zc1", "OR02");
            EdenPanels.SelectRow(panel, "id", order);
            EdenHost.Dialogs.Clear();
            var lines = S1ReportTests.AllLines(EdenPanels.RunReportItem(panel, "M1BPRO01ZC1_OUT", false));
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));

            Assert.Contains(lines, l => l.StartsWith("BPRO01ZC1_OUT;p05;Nazwa projektu;;1. Rama spawana;"));
            // Both lines of one harness project share its number; the basket found by customer and project name.
            Assert.Equal("1;W12-4;K-901;Wspornik;B7;4;;120.000;40.000;8.000;S235;Piła;;;Tak|1;W12-4;K-901;Wałek;B7;2;30.000;250.000;;;C45;Toczenie;;;;;;Tak",
                string.Join("|", lines.Where(l => l.StartsWith("BPRO01ZC1_OUT;p02;")).Select(l => l.Substring("BPRO01ZC1_OUT;p02;".Length).TrimEnd(';'))));
            panel.MyForm.Dispose();
        }
    }
}
