using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's NBP rates import (KS04IMP), the bank's tables served by a listener on this machine (EdenConfig.NbpUri).</summary>
    [Collection("Eden")]
    public class F1RatesTests
    {
        /// <summary>
        /// A table A file in the bank's format: positions straight under the root, CRLF lines,
        /// decimal commas; its first position (THB, which the firm keeps no currency for) is taken
        /// off by the script's ReadSelect before its loop.
        /// </summary>
        internal static string Table(string number, DateTime published, params string[] codeRates)
        {
            var xml = "<?xml version=\"1.0\" encoding=\"ISO-8859-2\"?>\r\n<tabela_kursow typ=\"A\">\r\n" +
                "   <numer_tabeli>" + number + "</numer_tabeli>\r\n   <data_publikacji>" + published.ToString("yyyy-MM-dd") + "</data_publikacji>\r\n";
            codeRates = new[] { "THB", "0,1150" }.Concat(codeRates).ToArray();
            for (var i = 0; i < codeRates.Length; i += 2)
            {
                xml += "   <pozycja>\r\n      <nazwa_waluty>waluta</nazwa_waluty>\r\n      <przelicznik>1</przelicznik>\r\n      <kod_waluty>" + codeRates[i] +
                    "</kod_waluty>\r\n      <kurs_sredni>" + codeRates[i + 1] + "</kurs_sredni>\r\n   </pozycja>\r\n";
            }
            return xml + "</tabela_kursow>\r\n";
        }

        internal static string nbpUri;

        /// <summary>
        /// Serves the files (path under the base address to content) until disposed, at nbpUri; the paths asked are kept in asked.
        /// </summary>
        internal static IDisposable Nbp(IDictionary<string, string> files, List<string> asked)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/nbp/");
            listener.Start();
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch (Exception) { return; }
                    var path = context.Request.Url.AbsolutePath.Substring("/nbp/".Length);
                    lock (asked) asked.Add(path);
                    string content;
                    context.Response.StatusCode = files.TryGetValue(path, out content) ? 200 : 404;
                    var bytes = Encoding.ASCII.GetBytes(content ?? "");
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            });
            nbpUri = "http://127.0.0.1:" + port + "/nbp/";
            return listener;
        }

        /// <summary>Runs KS04IMP by its item on the rates' tab of the module's form: Yes, table A for the date (number 1), Yes to the
        /// table found, then the answers given to existing rates, OK; eden.cfg's NbpUri set to the listener.</summary>
        private static void Import(DateTime date, string number = "", params string[] overwrite)
        {
            var panel = F1AlgorTests.OpenPanel("MMF1KS04", "KS04S");
            EdenHost.LoadConfig().NbpUri = nbpUri;
            try
            {
                EdenPanels.Click(panel, "F1KS04IMP", new[] { "Yes", "A|@|" + date.ToString("yyyy-MM-dd") + "|@|" + number, "Yes" }.Concat(overwrite).Concat(new[] { "OK" }).ToArray());
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        private static long Currency(string symbol)
        {
            return Convert.ToInt64(EdenHost.Scalar("INSERT INTO ks_waluta (symbw) VALUES (:s) RETURNING id", "s", symbol));
        }

        [Fact]
        public void Ks04impWritesTheDaysTableARatesOfTheFirmsCurrencies()
        {
            F1AlgorTests.LogIn();
            var usd = Currency("UXA");
            var asked = new List<string>();
            var day = new DateTime(2026, 12, 11);
            var files = new Dictionary<string, string>
            {
                ["a239z261210.xml"] = Table("239/A/NBP/2026", day.AddDays(-1), "UXA", "9,9999"),
                ["a240z261211.xml"] = Table("240/A/NBP/2026", day, "UXA", "3,6512"),
            };
            // The index of the current year and that of 2026 once it is past.
            files["dir.txt"] = files["dir2026.txt"] = "c240z261211\r\na239z261210\r\nh240z261211\r\na240z261211\r\n";
            using (Nbp(files, asked))
            {
                Import(day);
            }
            EdenHost.LoadConfig();

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Dostępna jest tabela kursów z dnia 2026-12-11") && dialogs.Contains("Import kursu walut zakończony."), dialogs);
            Assert.Contains("a240z261211.xml", asked);
            Assert.Equal("2026-12-11 1 240/A/NBP/2026 3.6512", EdenHost.Scalar(
                "SELECT string_agg(to_char(data_kurs, 'YYYY-MM-DD') || ' ' || nr_tabeli || ' ' || nazwa_kursu || ' ' || kurs, '; ') FROM ks_waluta_kurs WHERE id_ks_waluta = :w", "w", usd));
        }

        [Fact]
        public void Ks04impTakesLastYearsFinalTableForNewYearsDayFromThatYearsIndex()
        {
            F1AlgorTests.LogIn();
            var eur = Currency("EXA");
            var asked = new List<string>();
            var newYear = new DateTime(DateTime.Now.Year, 1, 1);
            var eve = newYear.AddDays(-1);
            var name = "a252z" + eve.ToString("yyMMdd");
            var files = new Dictionary<string, string>
            {
                // This year's index has no table of 1 January; last year's has that of 31 December.
                ["dir.txt"] = "a001z" + newYear.AddDays(1).ToString("yyMMdd") + "\r\n",
                ["dir" + eve.Year + ".txt"] = "a251z" + eve.AddDays(-1).ToString("yyMMdd") + "\r\n" + name + "\r\n",
                [name + ".xml"] = Table("252/A/NBP/" + eve.Year, eve, "EXA", "4,2187"),
            };
            using (Nbp(files, asked))
            {
                Import(newYear);
            }
            EdenHost.LoadConfig();

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Dostępna jest tabela kursów z dnia " + eve.ToString("yyyy-MM-dd")), dialogs);
            Assert.Equal(new[] { "dir.txt", "dir" + eve.Year + ".txt", name + ".xml" }, asked);
            // The rate is kept under the date asked for, named by the table it came from.
            Assert.Equal(newYear.ToString("yyyy-MM-dd") + " 252/A/NBP/" + eve.Year + " 4.2187", EdenHost.Scalar(
                "SELECT to_char(data_kurs, 'YYYY-MM-DD') || ' ' || nazwa_kursu || ' ' || kurs FROM ks_waluta_kurs WHERE id_ks_waluta = :w", "w", eur));
        }

        [Fact]
        public void Ks04impOverwritesAStoredRateOnlyAfterYes()
        {
            F1AlgorTests.LogIn();
            var chf = Currency("CXA");
            var gbp = Currency("GXA");
            var day = new DateTime(2025, 3, 14);
            EdenHost.Execute("INSERT INTO ks_waluta_kurs (id_ks_waluta, data_kurs, nr_tabeli, nazwa_kursu, kurs) VALUES (:c, :d, 2, 'stara', 4.1), (:g, :d, 2, 'stara', 5.1), (:c, :d, 1, 'inna', 4.0)",
                "c", chf, "g", gbp, "d", day);
            var files = new Dictionary<string, string>
            {
                ["dir2025.txt"] = "a052z250314\r\n",
                ["a052z250314.xml"] = Table("052/A/NBP/2025", day, "CXA", "4,3622", "GXA", "5,0115"),
            };
            using (Nbp(files, new List<string>()))
            {
                // Table number 2: CHF's stored rate replaced (Yes), GBP's kept (No).
                Import(day, "2", "Yes", "No");
            }
            EdenHost.LoadConfig();

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Podany kurs już istnieje w tabeli kursów CXA. Poprawić?") && dialogs.Contains("w tabeli kursów GXA. Poprawić?"), dialogs);
            Assert.Equal("CXA 1 inna 4.0000; CXA 2 052/A/NBP/2025 4.3622; GXA 2 stara 5.1000", EdenHost.Scalar(
                "SELECT string_agg(w.symbw || ' ' || k.nr_tabeli || ' ' || k.nazwa_kursu || ' ' || k.kurs, '; ' ORDER BY w.symbw, k.nr_tabeli) " +
                "FROM ks_waluta_kurs k JOIN ks_waluta w ON w.id = k.id_ks_waluta WHERE k.id_ks_waluta IN (:c, :g)", "c", chf, "g", gbp));
        }
    }
}
