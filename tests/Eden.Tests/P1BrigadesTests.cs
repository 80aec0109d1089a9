/*
 * Seeds a person, their contract, a brigade and a brigade row that links the contract to it, then
 * opens HB02 on that row. It runs HB02's script with 3 and checks that no dialog appears. Every
 * expected value and caption must be among the picture's text labels.
 */
using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's contracts' brigades (HB02 on the Harmonogramy menu): the row's employee, contract and brigade drawn.</summary>
    [Collection("Eden")]
    public class P1BrigadesTests
    {
        [Fact]
        public void TheRowsEmployeeContractStartAndBrigadeAreDrawn()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Gil', 'Marta') RETURNING id");
            var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, '2023-04-03') RETURNING id", "p", person);
            var brigade = EdenHost.Scalar("INSERT INTO ka_brygady (symbol, opis) VALUES ('B7', 'Zmianowa') RETURNING id");
            var row = EdenHost.Scalar("INSERT INTO ka_brygady_poz (id_ka_umowy, id_ka_brygady) VALUES (:u, :b) RETURNING id", "u", contract, "b", brigade);
            var panel = P1PanelTests.OpenShipped("edenbrygp1", "HB02");
            try
            {
                EdenPanels.SelectRow(panel, "id", row);
                // Cleared right before the script runs, so any message it raises fails the empty
                // check.
                EdenHost.Dialogs.Clear();
                EdenPanels.RunAlgor(panel, "HB02", 3);

                Assert.Empty(EdenHost.Dialogs);
                var drawn = panel.PictureBox.PainterParams.Where(p => p.IsText).Select(p => p.TextLabel).ToList();
                // Each item must match a whole label: the brigade's symbol and description are
                // expected joined by three spaces.
                Assert.True(new[] { "Marta", "Gil", "2023-04-03", "B7   Zmianowa", "Imie:", "Nazwisko:", "Data umowy", "Brygada" }.All(drawn.Contains), string.Join(" | ", drawn));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
    }
}
