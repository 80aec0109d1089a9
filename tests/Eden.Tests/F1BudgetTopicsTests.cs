using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>F1's budget topics KS12A (Słowniki) with B1's copy of a year's topics to the next year BKS12AP on its tool strip.</summary>
    [Collection("Eden")]
    public class F1BudgetTopicsTests
    {
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        private static MyControlPanel OfYear(int year)
        {
            var panel = F1AlgorTests.OpenPanel("MMF1KS12A", "KS12A", ":rok", 2051);
            var combo = (ToolStripComboBox)EdenPanels.FindItem(panel, "KS12A_rok");
            combo.ComboBox.SelectedValue = year;
            panel.ControlPanelController.ReloadData(true);
            EdenHost.Dialogs.Clear();
            return panel;
        }

        [Fact]
        public void Bks12apCopiesTheYearsTopicsToTheNextYearOnceAndRefusesAnEmptyYear()
        {
            F1AlgorTests.LogIn();
            EdenHost.Execute("DELETE FROM sl_temat WHERE rok BETWEEN 2051 AND 2052");
            var topic = F1AlgorTests.Id("INSERT INTO sl_temat (rok, inspektorat, temat_nr, obiekt_ksiegowy) VALUES (2051, 'I1', 'T01', 'OB1')");
            EdenHost.Execute("INSERT INTO sl_temat (rok, inspektorat, temat_nr, obiekt_ksiegowy) VALUES (2051, 'I2', 'T02', 'OB2')");

            // With a topic chosen, the module's year (2051) is copied.
            var topics = OfYear(2051);
            Assert.Equal(2, topics.ControlPanelController.Count);
            EdenPanels.SelectRow(topics, "id", topic);
            EdenPanels.Click(topics, "B1BKS12AP", "Yes", "OK");
            Assert.Equal("I1 T01 OB1; I2 T02 OB2", EdenHost.Scalar("SELECT string_agg(inspektorat || ' ' || temat_nr || ' ' || obiekt_ksiegowy, '; ' ORDER BY temat_nr) FROM sl_temat WHERE rok = 2052"));
            Assert.Contains("Przepisanie tematów na nowy rok zostało wykonane.", Dialogs());

            // Once the next year has topics nothing is copied again.
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(topics, "B1BKS12AP", "Yes", "OK");
            Assert.Contains("Przepisanie nie zostało wykonane - na nowym roku są już zapisy.", Dialogs());
            Assert.Equal(2L, EdenHost.Scalar("SELECT count(*) FROM sl_temat WHERE rok = 2052"));
            topics.MyForm.Dispose();

            // No topic listed: the year on the tool strip (the current one, which its combo always offers), which has none to copy.
            var year = DateTime.Now.Year;
            EdenHost.Execute("DELETE FROM sl_temat WHERE rok IN (:y, :y + 1)", "y", year);
            topics = OfYear(year);
            EdenPanels.Click(topics, "B1BKS12AP", "Yes", "OK");
            Assert.Contains("Brak pozycji do przepisania na następny rok.", Dialogs());
            Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM sl_temat WHERE rok = :y + 1", "y", year));
            topics.MyForm.Dispose();
        }
    }
}
