using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Eden.Src.Gui.Controls;
using Eden.Src.Utils;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The shop's fiscal jobs on the network fiscal printer stand-in (bin/FiscalPrinter.exe, stubs/FiscalPrinter).</summary>
    [Collection("Eden")]
    public class FiscalTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>The printer stand-in started on a free port, the shipped workstation's printer (fiscal, ip 127.0.0.1 as
        /// eden.cfg's Paths[4]) pointed at it; its journal goes under data, its output lines into output.</summary>
        private static Process StartPrinter(string data, List<string> output)
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            var port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            EdenHost.Execute("UPDATE fiscal SET drukarka_tcp = :p WHERE ip = '127.0.0.1' AND drukarka = 10", "p", port);
            var printer = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(LocalAppPathProvider.GetExecutableDirectory(), "FiscalPrinter.exe") + "\" \"" + data + "\" " + port)
            {
                UseShellExecute = false, RedirectStandardOutput = true,
            });
            printer.OutputDataReceived += (s, e) => { lock (output) output.Add(e.Data); };
            printer.BeginOutputReadLine();
            for (var waited = DateTime.Now; !output.Contains("listening") && DateTime.Now - waited < TimeSpan.FromSeconds(10); Thread.Sleep(50))
            {
            }
            return printer;
        }

        [Fact]
        public void ShopReceiptsCashInAndOutAndTheCashStatePrintOnTheNetworkPrinterAndARefusedTotalLeavesTheSaleUnprinted()
        {
            EdenHost.Connect();
            var store = Id("INSERT INTO mg_magazyny (magazyn, id_mg_aslin) VALUES ('SKL', 9401)");
            var register = Id("INSERT INTO mg_rejestry (rejestr, nazwa, id_mg_magazyny) VALUES ('PA', 'Sklep', :m)", "m", store);
            var vat23 = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23)");
            var vat8 = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('8', 8)");
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (9403)");
            var unit = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('szt')");
            Func<int, long> sale = number => Id("INSERT INTO mg_velsavik (opera, numer, data, rok_kal, mc_kal, id_mg_rejestry) VALUES ('2', :n, '2026-03-02', 2026, 3, :r)", "n", number, "r", register);
            Action<long, int, string, decimal, long, decimal, decimal> line = (s, lp, name, quantity, vat, price, discount) => EdenHost.Execute(
                "INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, nazwa2, ilosc, id_sl_vat, cena3, id_mg_jmiar, pr_rabatu) VALUES (:s, :lp, :na, :il, :v, :c, :j, :r)",
                "s", s, "lp", lp, "na", name, "il", quantity, "v", vat, "c", price, "j", unit, "r", discount);
            // A 3.33% discount on 10.00 takes 0.333 off the script's total (sent as 9.66), 0.33 off the printer's line (9.67).
            var refused = sale(9401);
            line(refused, 1, "Herbata", 1m, vat23, 10m, 3.33m);
            var sold = sale(9402);
            line(sold, 1, "Chleb żytni", 2m, vat8, 4.5m, 0m);
            line(sold, 2, "Mleko 2", 1m, vat23, 10m, 5m);

            var data = Path.Combine(Path.GetTempPath(), "edenfiscal-" + Guid.NewGuid());
            var output = new List<string>();
            var printer = StartPrinter(data, output);
            try
            {
                var panel = M1Shipped.Open("edenfiscal", "SR02", "Kasa#2026M1");
                // The register picked and the sale (mg_sprzedaz) the receipts go under typed in the panel's tool strip, as the cashier does.
                var items = panel.ToolStrips.SelectMany(t => t.Items.Cast<System.Windows.Forms.ToolStripItem>()).ToList();
                EdenPanels.WithAnswers(() => ((System.Windows.Forms.ToolStripComboBox)items.Single(i => i.Name == "SR02_id_mg_rejestry")).ComboBox.SelectedValue = register);
                items.Single(i => i.Name == "SR02_id").Text = invoice.ToString();

                // The job ends by starting a new sale and saving it, which wants the keyboard focus in the active form (PanelAddTests).
                PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                panel.Grid.Focus();

                var dialogs = M1Shipped.Run(panel, refused, "M1SKLEPPARAGON");
                // The printer refuses the close (its total is not the lines'): the receipt is cancelled, no
                // number is read (none printed yet), the printer's message shown, the sale left unprinted.
                Assert.True(EdenHost.Dialogs.Count == 1 && dialogs.StartsWith("Drukarka fiskalna") && output.Contains("trend ?6"), dialogs + "; printer: " + string.Join(" | ", output));
                Assert.Equal(0, EdenHost.Scalar("SELECT nr_paragonu FROM mg_velsavik WHERE id = :id", "id", refused));

                dialogs = M1Shipped.Run(panel, sold, "M1SKLEPPARAGON");
                Assert.True(EdenHost.Dialogs.Count == 0, dialogs + "; printer: " + string.Join(" | ", output));
                Assert.Equal(1, EdenHost.Scalar("SELECT nr_paragonu FROM mg_velsavik WHERE id = :id", "id", sold));
                Assert.Equal("1 Chleb żytni 9.00 8.00|2 Mleko 2 10.00 23.00", EdenHost.Scalar(
                    "SELECT string_agg(p.lporz || ' ' || tpoz2 || ' ' || tpoz6 || ' ' || tpoz4, '|' ORDER BY p.lporz) FROM mg_paragony p JOIN mg_velsavik_pozycje l ON l.id = p.id_mg_velsavik_pozycje " +
                    "WHERE l.id_mg_velsavik = :s AND p.id_mg_sprzedaz = :f", "s", sold, "f", invoice));

                M1Shipped.Run(panel, sold, "M1WPLATAKASY", "50.00");
                M1Shipped.Run(panel, sold, "M1WYPLATAKASY", "20.00");
                M1Shipped.Run(panel, sold, "M1STANKASY");

                // The printer kept the refusal and its cancel, the receipt (its name's last digit marked, the
                // discounted total all cash), both cash moves and the state it computed: 18.50 + 50.00 - 20.00.
                Assert.Equal(new[]
                {
                    "refused\ttrend\t6", "cancelled\t1\t9.67",
                    "line\t1\tChleb żytni\tB\t2.000\t4.50\t9.00\t0.00\tszt", "line\t1\tMleko 2:\tA\t1.000\t10.00\t10.00\t0.50\tszt", "receipt\t1\t18.50\t18.50\t",
                    "cash-in\t50.00", "cash-out\t20.00", "cash-state\t48.50",
                }, File.ReadAllLines(Path.Combine(data, "journal.txt")));
                panel.MyForm.Dispose();
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                printer.Kill();
            }
        }

        /// <summary>The workstation's printer entry removed after a cash state printed: the next one shows the missing
        /// entry instead of printing on the printer the earlier job used.</summary>
        [Fact]
        public void ACashStateAfterTheWorkstationsPrinterEntryIsRemovedReportsTheMissingEntry()
        {
            EdenHost.Connect();
            var store = Id("INSERT INTO mg_magazyny (magazyn, id_mg_aslin) VALUES ('SK2', 9411)");
            var register = Id("INSERT INTO mg_rejestry (rejestr, nazwa, id_mg_magazyny) VALUES ('PB', 'Sklep 2', :m)", "m", store);
            var sold = Id("INSERT INTO mg_velsavik (opera, numer, data, rok_kal, mc_kal, id_mg_rejestry) VALUES ('2', 9411, '2026-03-02', 2026, 3, :r)", "r", register);
            var data = Path.Combine(Path.GetTempPath(), "edenfiscal-" + Guid.NewGuid());
            var output = new List<string>();
            var printer = StartPrinter(data, output);
            try
            {
                var panel = M1Shipped.Open("edenfiscal2", "SR02", "Kasa#2026M1");
                var items = panel.ToolStrips.SelectMany(t => t.Items.Cast<System.Windows.Forms.ToolStripItem>()).ToList();
                EdenPanels.WithAnswers(() => ((System.Windows.Forms.ToolStripComboBox)items.Single(i => i.Name == "SR02_id_mg_rejestry")).ComboBox.SelectedValue = register);
                var dialogs = M1Shipped.Run(panel, sold, "M1STANKASY");
                Assert.True(EdenHost.Dialogs.Count == 0, dialogs + "; printer: " + string.Join(" | ", output));

                EdenHost.Execute("UPDATE fiscal SET ip = 'gone ' || ip WHERE ip = '127.0.0.1'");
                dialogs = M1Shipped.Run(panel, sold, "M1STANKASY");
                Assert.Contains("brak wpisu dla adresu ip=127.0.0.1", dialogs);
                Assert.Single(File.ReadAllLines(Path.Combine(data, "journal.txt")), l => l.StartsWith("cash-state"));
                panel.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("UPDATE fiscal SET ip = '127.0.0.1' WHERE ip = 'gone 127.0.0.1'");
                printer.Kill();
            }
        }

        /// <summary>A printer that takes the connection but answers nothing: the cash state tells that its port
        /// could not be opened instead of waiting for the reply for ever.</summary>
        [Fact]
        public void ACashStateOnAPrinterThatAnswersNothingTellsThePortCouldNotBeOpened()
        {
            EdenHost.Connect();
            var store = Id("INSERT INTO mg_magazyny (magazyn, id_mg_aslin) VALUES ('SK3', 9421)");
            var register = Id("INSERT INTO mg_rejestry (rejestr, nazwa, id_mg_magazyny) VALUES ('PC', 'Sklep 3', :m)", "m", store);
            var sold = Id("INSERT INTO mg_velsavik (opera, numer, data, rok_kal, mc_kal, id_mg_rejestry) VALUES ('2', 9421, '2026-03-02', 2026, 3, :r)", "r", register);
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            try
            {
                EdenHost.Execute("UPDATE fiscal SET drukarka_tcp = :p WHERE ip = '127.0.0.1' AND drukarka = 10", "p", ((IPEndPoint)silent.LocalEndpoint).Port);
                var panel = M1Shipped.Open("edenfiscal3", "SR02", "Kasa#2026M1");
                var items = panel.ToolStrips.SelectMany(t => t.Items.Cast<System.Windows.Forms.ToolStripItem>()).ToList();
                EdenPanels.WithAnswers(() => ((System.Windows.Forms.ToolStripComboBox)items.Single(i => i.Name == "SR02_id_mg_rejestry")).ComboBox.SelectedValue = register);
                var dialogs = M1Shipped.Run(panel, sold, "M1STANKASY");
                Assert.Contains("PosnetOnlineTcpIp: nie można było otworzyć portu", dialogs);
                panel.MyForm.Dispose();
            }
            finally
            {
                silent.Stop();
            }
        }
    }
}
