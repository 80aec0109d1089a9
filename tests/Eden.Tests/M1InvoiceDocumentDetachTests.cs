/*
 * Checks that ODLACZWZ refuses to detach a warehouse document from a locked invoice and detaches
 * one from an open invoice. It seeds two invoices, one with bloka set, each with one document in
 * mg_velsavik. It opens SR01 and runs the command from the documents panel, first under the locked
 * invoice and then under the open one. After each run it checks the dialog text and the document's
 * id_mg_sprzedaz, then disposes the form and deletes the seeded rows.
 */
using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>An invoice's warehouse document taken off the invoice by ODLACZWZ on the tool strip of the invoice's documents (SR01VELSAVIK).</summary>
    [Collection("Eden")]
    public class M1InvoiceDocumentDetachTests
    {
        /// <summary>
        /// Appends RETURNING id so each insert yields its new key; the trailing arguments alternate
        /// parameter name and value.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void OdlaczwzTakesTheDocumentOffAnOpenInvoiceButNotOffALockedOne()
        {
            EdenHost.Connect();
            var open = Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (91)");
            var locked = Id("INSERT INTO mg_sprzedaz (nr_faktury, bloka) VALUES (92, true)");
            var free = Id("INSERT INTO mg_velsavik (id_mg_sprzedaz, numer) VALUES (:s, 901)", "s", open);
            var kept = Id("INSERT INTO mg_velsavik (id_mg_sprzedaz, numer) VALUES (:s, 902)", "s", locked);
            var sales = M1Shipped.Open("edenodlaczwz", "SR01");
            try
            {
                // The view's calendar year and month are stored as shorts set to today's before
                // the documents panel is opened.
                sales.MyForm.SaveView(":rokKal", (short)DateTime.Now.Year);
                sales.MyForm.SaveView(":mcKal", (short)DateTime.Now.Month);
                var docs = M1Shipped.Spec(sales, locked, "M1SR01VELSAVIK", "SR01VELSAVIK");
                // Run answers "Yes" and then "OK" to the boxes it shows and returns their joined
                // text.
                var dialogs = M1Shipped.Run(docs, kept, "M1ODLACZWZ", "Yes", "OK");
                Assert.Contains("Faktura zablokowana", dialogs);
                // The refused detach must leave the document linked to the locked invoice.
                Assert.Equal(locked, Convert.ToInt64(EdenHost.Scalar("SELECT id_mg_sprzedaz FROM mg_velsavik WHERE id = :d", "d", kept)));

                docs = M1Shipped.Spec(sales, open, "M1SR01VELSAVIK", "SR01VELSAVIK");
                dialogs = M1Shipped.Run(docs, free, "M1ODLACZWZ", "Yes", "OK");
                Assert.Contains("Czy odłączyć dokument magazynowy od faktury?", dialogs);
                Assert.True(EdenHost.Scalar("SELECT id_mg_sprzedaz FROM mg_velsavik WHERE id = :d", "d", free) is DBNull, dialogs);
            }
            finally
            {
                sales.MyForm.Dispose();
                // Deletes the documents before the invoices they point at.
                EdenHost.Execute("DELETE FROM mg_velsavik WHERE id IN (:a, :b); DELETE FROM mg_sprzedaz WHERE id IN (:c, :d)", "a", free, "b", kept, "c", open, "d", locked);
            }
        }
    }
}
