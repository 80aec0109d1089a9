using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Eden.Src.AlgorRuntime;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 004's budgeting scripts, run inside Eden as the budget panels run them.</summary>
    [Collection("Eden")]
    public class B1AlgorTests
    {
        private static void LogIn() => EdenHost.LogInNewUser("edenalgb1", "Bogdan Budżet", "Alg#2026orB1", "Firma Budżetowa", null, "DEM", 1);

        [Fact]
        public void MihideTellsThePlanPanelWhichCostSettingsTheVersionLeavesEmpty()
        {
            LogIn();
            EdenHost.Execute(
                "INSERT INTO pr_deklaracja (wersja, tytul, mag_materialy, mag_sprzet, mag_koszty, rodz_robocizna, rodz_sprzet, rodz_sprzedaz, mag_kosztyo) VALUES " +
                "(3, 'Plan 2026', 'M1', NULL, 'K1', 'R', NULL, 'E', 'KO'), (4, 'Inna wersja', NULL, 'S1', NULL, NULL, 'S', NULL, NULL)");
            // DR01F runs MIHIDE with the version in _wersja; the flags go to its form's view.
            // No panel can be opened here, so the form's printer carries the script (SaveView
            // writes to the form of the panel or of the printer).
            EdenHost.Runtime();
            var form = new MyForm("Plan", null, "DR01F");
            var printer = new MyPrinter(new ColumnParams(), form);
            form.Controls.Add(printer);
            var runtime = printer.myAlgor;
            runtime.MyPrinter = printer;
            runtime.DodajZmienna("_wersja", (short)3);
            EdenHost.Dialogs.Clear();

            EdenHost.RunAlgor(runtime, "MIHIDE", 0);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var flags = new[] { ":mag_r", ":mag_m", ":mag_s", ":mag_p", ":mag_k", ":mag_e", ":mag_o", ":rodz_r", ":rodz_m", ":rodz_s", ":rodz_p", ":rodz_k", ":rodz_e", ":rodz_o" }
                .Select(key => key + "=" + form.ReadView(key, "unset"));
            Assert.Equal(new[]
            {
                ":mag_r=True", ":mag_m=False", ":mag_s=True", ":mag_p=True", ":mag_k=False", ":mag_e=True", ":mag_o=False",
                ":rodz_r=False", ":rodz_m=True", ":rodz_s=True", ":rodz_p=True", ":rodz_k=True", ":rodz_e=False", ":rodz_o=True",
            }, flags);
            form.Dispose();
        }

        /// <summary>
        /// Runs routine n of a script while answering its dialogs: the first dialog gets the
        /// answer (its button's DialogResult), the rest are closed; all texts go to
        /// EdenHost.Dialogs. Errors that Mono's drawing raises while a dialog paints under xvfb
        /// are let pass, so they do not end the dialog before it is answered.
        /// </summary>
        private static void RunAlgorAnswering(IAlgorRuntime runtime, string name, int number, DialogResult answer)
        {
            var answered = false;
            ThreadExceptionEventHandler ignore = (s, e) => Console.WriteLine(e.Exception.Message);
            Application.ThreadException += ignore;
            try
            {
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        {
                            EdenHost.Dialogs.Add(dialog.Text + ": " + string.Join(" ", Labels(dialog)).Trim());
                            if (!answered)
                            {
                                dialog.Tag = answer;
                                answered = true;
                            }
                            dialog.Close();
                        }
                    };
                    timer.Start();
                    runtime.RunAlgor(name, number);
                }
            }
            finally
            {
                Application.ThreadException -= ignore;
            }
        }

        private static IEnumerable<string> Labels(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is Label) yield return control.Text;
                foreach (var text in Labels(control)) yield return text;
            }
        }

        [Fact]
        public void Lorvodex01CarriesTheYearsInspectionsToTheNextYearWhenTheUserAgrees()
        {
            LogIn();
            EdenHost.Execute(
                "INSERT INTO zallelor_ubezpieczenia (id_zallelor_slurz, rodzaj, data_od) VALUES " +
                "(11, 'S', '2026-04-15'), (12, 'S', '2026-09-01'), (11, 'U', '2026-05-01'), (13, 'S', '2025-04-15')");
            EdenHost.Runtime();
            var form = new MyForm("Przeglądy", null, "SIT");
            form.SaveView(":rokKal", 2026);
            var printer = new MyPrinter(new ColumnParams(), form);
            form.Controls.Add(printer);
            var runtime = printer.myAlgor;
            runtime.MyPrinter = printer;
            EdenHost.Dialogs.Clear();

            RunAlgorAnswering(runtime, "LORVODEX01", 0, DialogResult.Yes);

            Assert.Equal(new[] { "SiT: Czy przepisać przeglądy z roku 2026 na rok 2027 ?", "SiT: Przepisanie przeglądów na nowy rok zostało wykonane" }, EdenHost.Dialogs);
            // The year's inspections (rodzaj S) only, a year later.
            Assert.Equal(new[] { "11 S 2027-04-15", "12 S 2027-09-01" }, Rows("SELECT id_zallelor_slurz || ' ' || rodzaj || ' ' || data_od FROM zallelor_ubezpieczenia WHERE data_od >= '2027-01-01' ORDER BY data_od"));
            form.Dispose();
        }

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
