using System;
using System.IO;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006 on MMF1's ledger menu: the broker's client list read again by XTBKONTRPOPRAWA (ExcelLorrorix), the known clients' names and countries corrected.</summary>
    [Collection("Eden")]
    public class F1ClientCorrectionsTests
    {
        [Fact]
        public void XtbkontrpoprawaCorrectsTheKnownClientsNamesAndCountries()
        {
            F1AlgorTests.LogIn();
            var bare = Convert.ToInt64(EdenHost.Scalar("INSERT INTO kontr (nr_kontr, nazwa1) VALUES ('007123', 'stara') RETURNING id"));
            var known = Convert.ToInt64(EdenHost.Scalar("INSERT INTO kontr (nr_kontr, nazwa1) VALUES ('881234', 'stara') RETURNING id"));
            EdenHost.Execute("INSERT INTO kontr_inform (id_kontr, kraj) VALUES (:k, 'Polska')", "k", known);
            var directory = F1LedgerImportsAndLettersTests.TempDirectory();
            var file = Path.Combine(directory, "klienci.xlsx");
            // A heading row ("Login" in column 2), the clients by number (column 2), last and first name (6, 7) and
            // country (29); a number no client has.
            var workbook = new Syncfusion.XlsIO.ExcelEngine().Excel.Workbooks.Create(1);
            var rows = new object[4, 33];
            foreach (var (row, values) in new[] { (0, new[] { "Login", "Nazwisko", "Imię", "Kraj" }), (1, new[] { "7123", "Kowalska", "Anna", "Poland" }),
                                                  (2, new[] { "881234", "Nowak", "Jan", "Brazil" }), (3, new[] { "999999", "Obcy", "Ktoś", "Poland" }) })
            {
                rows[row, 1] = values[0];
                rows[row, 5] = values[1];
                rows[row, 6] = values[2];
                rows[row, 28] = values[3];
            }
            workbook.Worksheets[0].ImportArray(rows, 1, 1);
            workbook.SaveAs(file);
            workbook.Close();
            var form = F1AlgorTests.OpenForm();
            try
            {
                F1LedgerImportsAndLettersTests.Choosing(file, () => { F1AlgorTests.Start(form, "MMF1XTBKONTRPOPRAWA"); return true; });

                var dialogs = string.Join(" | ", EdenHost.Dialogs);
                Assert.True(dialogs.Contains("Poprawa zakończona"), dialogs);
                // The short number padded to six digits; the country named in Polish, or as given when the code knows no name.
                Assert.Equal("007123 Anna Kowalska Polska|881234 Jan Nowak Brazil", EdenHost.Scalar("SELECT string_agg(k.nr_kontr || ' ' || k.nazwa1 || ' ' || i.kraj, '|' ORDER BY k.nr_kontr) " +
                    "FROM kontr k JOIN kontr_inform i ON i.id_kontr = k.id WHERE k.id IN (:a, :b)", "a", bare, "b", known));
                Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM kontr WHERE nr_kontr = '999999'"));
            }
            finally
            {
                form.Dispose();
                Directory.Delete(directory, true);
            }
        }
    }
}
