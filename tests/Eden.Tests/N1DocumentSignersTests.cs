/*
 * Creates a register, a document kind with two signature captions and a one-line receipt, then
 * enters signer names for that register and kind on the NA_PODPISY dictionary panel. It prints
 * NR01A from an NR01 tab opened on the same form. It checks both the saved na_podpisy row and the
 * printed q02 line, whose names follow the order of the captions podpis1 and podpis2.
 */
using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>N1's tables that nothing filled (348b): a register's signers of a document kind entered on NA_PODPISY (Słowniki) sign its printed receipt NR01A.</summary>
    [Collection("Eden")]
    public class N1DocumentSignersTests
    {
        [Fact]
        public void SignersEnteredForARegistersKindSignItsPrintedReceipt()
        {
            EdenHost.Connect();
            var register = EdenHost.Scalar("INSERT INTO na_rejestry (rejestr, nazwa) VALUES ('P137', 'Narzędziownia podpisów') RETURNING id");
            var kind = EdenHost.Scalar("INSERT INTO na_dowody (typdo, nazwa, opera, i_podpisy, podpis1, podpis2, i_egzemplarzy) VALUES ('PZ7', 'Przyjęcie', '1', 2, 'Wydał', 'Przyjął', 1) RETURNING id");
            var document = EdenHost.Scalar("INSERT INTO na_velsavik (id_na_rejestry, id_na_dowody, numer, data) VALUES (:r, :t, 3, '2026-05-04') RETURNING id", "r", register, "t", kind);
            EdenHost.Execute("INSERT INTO na_velsavik_pozycje (id_na_velsavik, lporz, nazwa, ilosc, cena) VALUES (:d, 1, 'Klucz 13', 1, 9.50)", "d", document);
            N1ReportTests.LogIn();
            var signers = EdenPanels.OpenModuleTab("MMMODN1", "MMN1NA_PODPISY", "NA_PODPISY");
            // A null panel fails with the host's dialog texts as the message, so a tab that did
            // not open shows what was reported.
            Assert.True(signers != null, string.Join(" | ", EdenHost.Dialogs));
            try
            {
                var said = M1DictionariesRegistersTests.AddAndSave(signers, "id_na_rejestry", register, "id_na_dowody", kind, "podpis1", "Adam Nowak", "podpis2", "Ewa Lis");
                Assert.True(EdenHost.Scalar("SELECT id FROM na_podpisy WHERE id_na_rejestry = :r AND id_na_dowody = :t AND podpis2 = 'Ewa Lis'", "r", register, "t", kind) != null, said);

                var documents = EdenPanels.OpenTab(signers.MyForm, "MMN1NR01", "NR01");
                N1ToolStoreTests.SelectDocument(documents, document);
                EdenHost.Dialogs.Clear();
                var printer = EdenPanels.RunReportItem(documents, "TBNR01NR01A", true);
                // Pages are taken in key order and flattened, and each line loses everything up to
                // its first semicolon (the report's name), so the signer line compares as it is
                // written in the assertion below.
                var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).Select(l => l.Substring(l.IndexOf(';') + 1)).ToList();
                Assert.True(lines.Contains("q02;Adam Nowak;Ewa Lis;"), string.Join(" | ", EdenHost.Dialogs) + " / " + string.Join(" | ", lines.Where(l => l.StartsWith("q"))));
            }
            finally
            {
                // The documents tab was opened on signers.MyForm, so this single dispose in
                // finally closes both tabs, even when an assertion fails.
                signers.MyForm.Dispose();
            }
        }
    }
}
