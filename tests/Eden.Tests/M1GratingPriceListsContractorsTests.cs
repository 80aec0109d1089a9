/*
 * Checks the search fields on the tool strips of the gratings' price-list tabs and of the
 * contractor list. Each test fills the tables, opens the panel, types values through Type and
 * compares the rows the controller then holds. Type finds the tool-strip item by name and sets its
 * text. Rows renders the result as rodzaj/oczkox pairs, and each search field is cleared before
 * the next one is used, so filters do not add up.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The gratings' price lists (PRS07K, PRS07Z, PRS07SZUKAJ) and contractors (KONTRKRA) searched by their tool strips' fields.</summary>
    [Collection("Eden")]
    public class M1GratingPriceListsContractorsTests
    {
        /// <summary>Types the text into the tool strip's field (its text-changed rule, A05, runs).</summary>
        private static void Type(MyControlPanel panel, string name, string text)
        {
            // Single throws when no item, or more than one item, on all the panel's tool strips
            // has that name.
            EdenPanels.WithAnswers(() => panel.ToolStrips.SelectMany(s => s.Items.Cast<ToolStripItem>()).Single(i => i.Name == name).Text = text);
        }

        private static string Rows(MyControlPanel panel)
        {
            var c = panel.ControlPanelController;
            // One rodzaj/oczkox pair per row, in controller order and unsorted, such as KW/30;
            // each use here expects a single row.
            return string.Join(" ", Enumerable.Range(0, c.Count).Select(i => c.GetCellValue(i, "rodzaj") + "/" + c.GetCellValue(i, "oczkox")));
        }

        [Fact]
        public void Prs07SearchFieldsListTheContractorsOrStandardPricesOfTheMeshKindAndBearingBar()
        {
            EdenHost.Connect();
            // TRUNCATE leaves only the three price rows below: KW 30 for contractor 7, SW 34 for
            // contractor 7 with the bearing bar NOS-40x4, and KW 30 with no contractor.
            EdenHost.Execute("TRUNCATE kraty.sl_cennik");
            var group = EdenHost.Scalar("INSERT INTO mg_grupy (kods) VALUES ('PN') RETURNING id");
            var bar = EdenHost.Scalar("INSERT INTO mg_slin (indek, nazwa, id_mg_grupy) VALUES ('NOS-40x4', 'Płaskownik nośny', :g) RETURNING id", "g", group);
            EdenHost.Execute("INSERT INTO kraty.sl_cennik (rodzaj, oczkox, oczkoy, id_kontr_perso, id_mg_slin_nosny) VALUES " +
                "('KW', 30, 100, 7, NULL), ('SW', 34, 76, 7, :b), ('KW', 30, 100, NULL, NULL)", "b", bar);
            var panel = M1Shipped.Open("edenprs07", "PRS07K");
            try
            {
                // PRS07K opens with the two rows that have contractor 7 and leaves out the one
                // without a contractor.
                Assert.Equal(2, panel.ControlPanelController.Count);
                Type(panel, "PRS07K_aoczkox", "30");
                Assert.Equal("KW/30", Rows(panel));
                Type(panel, "PRS07K_aoczkox", "");
                Type(panel, "PRS07K_anosny", "40x");
                // Only the SW row has a bearing bar, so SW/34 is the one row left for "40x".
                Assert.Equal("SW/34", Rows(panel));
                Type(panel, "PRS07K_anosny", "");
                Type(panel, "PRS07K_arodzaj", "st");
                Assert.Equal("SW/34", Rows(panel));

                var standard = M1Shipped.Tab("PRS07Z");
                Type(standard, "PRS07Z_aoczkox", "30");
                Assert.Equal("KW/30", Rows(standard));
                // The standard tab's KW/30 row is the one with no contractor; the as long? cast
                // gives null for DBNull as well as for null.
                Assert.Null(standard.ControlPanelController.GetCellValue(0, "id_kontr_perso") as long?);
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("TRUNCATE kraty.sl_cennik; DELETE FROM mg_slin WHERE id = :b; DELETE FROM mg_grupy WHERE id = :g", "b", bar, "g", group);
            }
        }

        [Fact]
        public void KontrkraSearchFieldsListTheContractorsByNameTaxNumberAndNumber()
        {
            EdenHost.Connect();
            var first = EdenHost.Scalar("INSERT INTO kontr (skrot, nazwa1, nip, nr_kontr) VALUES ('KRATEX', 'Kratex Sp. z o.o.', '9990001111', 'k-77') RETURNING id");
            // Only KRATEX has kratex in skrot, while STALBUD carries it only in nazwa1 'Stalbud
            // Kratex', so the count of 2 needs the search to match nazwa1 and to ignore case.
            var second = EdenHost.Scalar("INSERT INTO kontr (skrot, nazwa1, nip, nr_kontr) VALUES ('STALBUD', 'Stalbud Kratex', '9990002222', 'K-78') RETURNING id");
            var panel = M1Shipped.Open("edenkontrkra", "KONTRKRA");
            try
            {
                Type(panel, "KONTRKRA_askrot", "kratex");
                Assert.Equal(2, panel.ControlPanelController.Count);
                // With "kratex" still typed, the tax-number prefix 9990002 leaves only STALBUD.
                Type(panel, "KONTRKRA_anip", "9990002");
                Assert.Equal(second, panel.ControlPanelController.GetCellValue(0, "id"));
                Assert.Equal(1, panel.ControlPanelController.Count);
                Type(panel, "KONTRKRA_askrot", "");
                Type(panel, "KONTRKRA_anip", "");
                // Both earlier fields are cleared first; "K-77" finds KRATEX, stored as 'k-77',
                // and not STALBUD's 'K-78'.
                Type(panel, "KONTRKRA_anumer", "K-77");
                Assert.Equal(first, panel.ControlPanelController.GetCellValue(0, "id"));
                Assert.Equal(1, panel.ControlPanelController.Count);
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kontr WHERE id IN (:a, :b)", "a", first, "b", second);
            }
        }
    }
}
