using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's year-end copies panel HF05 (own script, AvKadry) with BHF05's routines on its tool strip.</summary>
    [Collection("Eden")]
    public class P1YearEndCopiesTests
    {
        [Fact]
        public void Hf05DescribesItsFunctionsAndItsButtonsStartTheirCopies()
        {
            var panel = P1PanelTests.OpenShipped("edenhf05", "HF05");
            var texts = panel.ControlPanelController.Algor.PictureBox.PainterParams.Select(p => p.TextLabel).ToList();
            Assert.Contains("Przepisywanie tabel rocznych", texts);
            Assert.Contains("4.   Wykonaj Bilans otwarcia urlopów.", texts);

            // The shift calendar alone, the week's codes alone, then both.
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBHF05BHF052", "No");
            EdenPanels.Click(panel, "TBHF05BHF053", "No");
            EdenPanels.Click(panel, "TBHF05BHF051", "No", "No");
            var dialogs = EdenHost.Dialogs.Select(d => d.Contains("kalendarz zmianowy") ? "K" : d.Contains("kody pracy") ? "T" : "?");
            Assert.Equal("K T K T", string.Join(" ", dialogs));
            panel.MyForm.Dispose();
        }
    }
}
