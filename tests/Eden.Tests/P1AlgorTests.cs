using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's HR and payroll scripts, run inside Eden as a menu of the P1 module runs them.</summary>
    [Collection("Eden")]
    public class P1AlgorTests
    {
        [Fact]
        public void Bhf01OpensLeaveBalancesOnlyForTheYearAfterTheModulesYear()
        {
            EdenHost.Connect();
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal) VALUES ('P1', :rok)", "rok", (short)2028);
            var form = P1PanelTests.OpenModule("edenalgp1");
            EdenHost.Dialogs.Clear();

            P1PanelTests.ClickMenu(form, "MMP1BHF01", "OK");

            // Refused before the question.
            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(EdenHost.Dialogs.Count == 1 && dialogs.Contains("W archiwalnych latach nie można wykonywać Bilansu otwarcia urlopów"), dialogs);

            EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = :rok WHERE modul = 'P1'", "rok", (short)2027);
            EdenHost.Dialogs.Clear();
            P1PanelTests.ClickMenu(form, "MMP1BHF01", "No");

            // Asked for 2027 and answered No: kadry.bourlopow is not run (no message after the question).
            dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(EdenHost.Dialogs.Count == 1 && dialogs.Contains("Czy wykonać Bilans otwarcia urlopów na rok 2027 ?"), dialogs);
            form.Dispose();
        }
    }
}
