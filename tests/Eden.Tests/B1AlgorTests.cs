/*
 * Runs the inspections carry-over script from the SIT panel and reads back the copied rows with a
 * small reader helper.
 */
using System.Collections.Generic;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 004's budgeting scripts, run inside Eden as the budget panels run them.</summary>
    [Collection("Eden")]
    public class B1AlgorTests
    {
        [Fact]
        public void Lorvodex01CarriesTheYearsInspectionsToTheNextYearWhenTheUserAgrees()
        {
            // The working calendar year 2026 (the B1 session's).
            var panel = B1PanelTests.Open("edenalgb1", "MMB1SIT", "SIT");
            // Only the two 2026 rows of kind S should be copied: 11 S 2026-04-15 becomes
            // 2027-04-15 and 12 S 2026-09-01 becomes 2027-09-01. The U row and the 2025 row stay
            // uncopied.
            EdenHost.Execute(
                "INSERT INTO zallelor_ubezpieczenia (id_zallelor_slurz, rodzaj, data_od) VALUES " +
                "(11, 'S', '2026-04-15'), (12, 'S', '2026-09-01'), (11, 'U', '2026-05-01'), (13, 'S', '2025-04-15')");
            // Cleared so the assertion compares only the two dialogs of this click.
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "B1LORVODEX01", "Yes", "OK");

            Assert.Equal(new[] { "SiT: \nCzy przepisać przeglądy z roku 2026 na rok 2027 ?", "SiT: \nPrzepisanie przeglądów na nowy rok zostało wykonane" }, EdenHost.Dialogs);
            // The year's inspections (rodzaj S) only, a year later.
            Assert.Equal(new[] { "11 S 2027-04-15", "12 S 2027-09-01" }, Rows("SELECT id_zallelor_slurz || ' ' || rodzaj || ' ' || data_od FROM zallelor_ubezpieczenia WHERE data_od >= '2027-01-01' ORDER BY data_od"));
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// Returns the first column of each row the query yields, turned to text, in the query's
        /// order.
        /// </summary>
        private static List<string> Rows(string sql)
        {
            var rows = new List<string>();
            using (var cmd = EdenHost.Command(sql))
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read()) rows.Add(reader.GetValue(0).ToString());
            }
            return rows;
        }
    }
}
