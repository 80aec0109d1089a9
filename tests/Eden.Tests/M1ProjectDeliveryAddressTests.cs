/*
 * Checks the PRO00KONTR button and the M1PRO00KONTR1 action on the project list. The test inserts
 * a contractor with an address, a client linked to it, and two projects for that client, one with
 * status 5 and one with status 100. The button is clicked while a row is in edit mode, and the
 * address cells are read back from the controller. The clearing action runs on a row whose address
 * was first written straight to the database, and finally deletes every project of the chosen
 * year.
 */
using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A project's delivery address copied from its contractor and cleared (PRO00KONTR on PRO00; 206_m1_hanging_unloading_goods_project_address.sql).</summary>
    [Collection("Eden")]
    public class M1ProjectDeliveryAddressTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void Pro00kontrCopiesTheContractorsAddressIntoAnOpenProjectEditedRefusesAClosedOneAndClears()
        {
            EdenHost.Connect();
            var company = Id("INSERT INTO kontr (nazwa1, ulica, kod, poczta, miejsce, kraj) VALUES ('Stal-Bud', 'Hutnicza 5', '40-001', 'Katowice', 'Katowice', 'PL')");
            var client = Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", company);
            var year = DateTime.Now.Year + 41;
            // transport_osoba is filled only here, so the clearing action can be seen to empty it
            // too.
            var open = Id("INSERT INTO produkcja.projekt (rok_kal, status, zlepr, id_kontr_perso, transport_osoba) VALUES (:y, 5, 'Z', :c, 'Nowak')", "y", year, "c", client);
            var closed = Id("INSERT INTO produkcja.projekt (rok_kal, status, zlepr, id_kontr_perso) VALUES (:y, 100, 'Z', :c)", "y", year, "c", client);
            var panel = M1Shipped.Open("edenpro00kontr", "PRO00");
            var c = panel.ControlPanelController;
            try
            {
                EdenPanels.SelectRow(panel, "id", open);
                EdenPanels.WithAnswers(() => { c.BeginEdit(); return true; });
                Assert.True(c.IsEdit, string.Join(" | ", EdenHost.Dialogs));
                EdenPanels.Click(panel, "BPRO00KONTR");
                // Reads the five address cells in a fixed order, so one comparison checks all of
                // them against the contractor's values.
                Assert.Equal("Hutnicza 5|40-001|Katowice|Katowice|PL", string.Join("|", new[] { "ulica", "kod", "poczta", "miejsce", "kraj" }.Select(f => Convert.ToString(c.GetCellValue(f)))));
                c.CancelEdit();

                EdenPanels.SelectRow(panel, "id", closed);
                EdenHost.Dialogs.Clear();
                // The edit is begun on the closed project; the refusal is expected from the
                // button, not from the edit.
                EdenPanels.WithAnswers(() => { c.BeginEdit(); return true; });
                EdenPanels.Click(panel, "BPRO00KONTR");
                Assert.Contains("Projekt zamknięty", string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal("", Convert.ToString(c.GetCellValue("ulica")));
                c.CancelEdit();

                // Writes an address straight to the database so the action has something to clear.
                EdenHost.Execute("UPDATE produkcja.projekt SET ulica = 'Stara 1', kod = '00-001' WHERE id = :p", "p", open);
                M1Shipped.Run(panel, open, "M1PRO00KONTR1");
                // concat_ws skips NULLs but keeps empty strings, so '||' means all three fields
                // are empty strings, not NULL.
                Assert.Equal("||", EdenHost.Scalar("SELECT concat_ws('|', ulica, kod, transport_osoba) FROM produkcja.projekt WHERE id = :p", "p", open));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM produkcja.projekt WHERE rok_kal = :y", "y", year);
            }
        }
    }
}
