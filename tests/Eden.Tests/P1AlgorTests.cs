using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's HR and payroll scripts, run inside Eden as a menu of the P1 module runs them.</summary>
    [Collection("Eden")]
    public class P1AlgorTests
    {
        private static void LogIn() => EdenHost.LogInNewUser("edenalgp1", "Paweł Płacowy", "Alg#2026orP1", "Firma Płacowa", "Kielce", "DEM", 1);

        [Fact]
        public void Bhf01OpensLeaveBalancesOnlyForTheYearAfterTheModulesYear()
        {
            LogIn();
            var form = new MyForm("P1 Kadry i płace", null, "MMP1");
            form.SaveView(":rokKal", (short)2026);
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal) VALUES ('P1', :rok)", "rok", (short)2028);

            var archived = EdenHost.Runtime(form);
            EdenHost.RunAlgor(archived, "BHF01", 0);

            // Refused before the question (y stays unset). The message box itself is not
            // checked: under Mono only the first one of a test run is shown (see the report).
            Assert.False((bool)((object[])archived.GetVariableValue("TN"))[0]);
            Assert.Null(archived.GetVariableValue("y"));

            EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = :rok WHERE modul = 'P1'", "rok", (short)2027);
            var open = EdenHost.Runtime(form);
            EdenHost.RunAlgor(open, "BHF01", 0);

            // Asked for 2027 and answered Cancel (2) by the host: kadry.bourlopow is not run.
            Assert.Equal(2026, (int)open.GetVariableValue("r"));
            Assert.Equal(2, (int)open.GetVariableValue("y"));
            form.Dispose();
        }
    }
}
