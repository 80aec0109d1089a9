/*
 * Builds a correction document on top of the invoice that InvoiceToPEF2 assembles for the same id.
 * That invoice's header, party, payment, total and line fields are assigned straight into an
 * InvoiceCorrection, and two extensions are filled by separate reads keyed by the id_invoice
 * column. The invoice must be built first, because its currency code feeds every extension read
 * and a null result ends the method before any of those reads runs. Two fields change name on the
 * way: the invoice type code becomes the correction type code, and the invoice lines become credit
 * note lines.
 */
using QualaTro.Algor;
using QualaTro.Algor.EFaktura;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        /// <summary>
        /// An invoice correction of efaktura.invoice as the exchange takes it, the reverse of
        /// InvoiceCorectionToSQL2: header, parties, corrected lines and totals (sign 1) are read as
        /// for an invoice by InvoiceToPEF2; the original invoice's data (sign 0) and the differences
        /// after the correction (sign 2) go into two UBL extensions, as in the sample of BSEFAK1B.
        /// Null when InvoiceToPEF2 builds nothing.
        /// </summary>
        public static InvoiceCorrection InvoiceCorectionToPEF2(this AlgorBase algor, long id_invoice)
        {
            // Header, parties and totals of the correction are taken from this object without
            // further reads, so they match exactly what InvoiceToPEF2 returns for id_invoice.
            Invoice invoice = InvoiceToPEF2(algor, id_invoice);
            if (invoice == null)
                return null;
            // The one currency code is passed to all seven extension reads, so original values and
            // differences are expressed in the invoice's document currency.
            string kodwal = invoice.DocumentCurrencyCode;
            // Extensions are listed original data first, then differences; every other property
            // below is a name-for-name copy from the invoice.
            return new InvoiceCorrection
            {
                UblExtensions = new UBLExtension[]
                {
                    new UBLExtension
                    {
                        // Only this first extension carries lines, and they come from
                        // InvoiceLinePlToPEF, so they stay InvoiceLinePl objects rather than being
                        // turned into UBL lines as InvoiceLineToPEF does. The differences
                        // extension that follows has allowances, tax and monetary totals but no
                        // lines.
                        Name = "Dane faktury korygowanej",
                        ExtensionContent = new ExtensionContent
                        {
                            OriginalInvoiceData = new OriginalInvoiceData
                            {
                                AllowanceCharge = AllowanceChargePlToPEF2(algor, "id_invoice", id_invoice, kodwal, 0),
                                TaxTotal = TaxTotalPlToPEF2(algor, "id_invoice", id_invoice, kodwal, 0),
                                LegalMonetaryTotal = LegalMonetaryTotalPlToPEF2(algor, "id_invoice", id_invoice, kodwal, 0),
                                InvoiceLine = InvoiceLinePlToPEF(algor, "id_invoice", id_invoice, kodwal, 0)
                            }
                        }
                    },
                    new UBLExtension
                    {
                        Name = "Różnice Wartości faktury po uwzględnieniu korekty",
                        ExtensionContent = new ExtensionContent
                        {
                            InvoiceCorrection = new InvoiceCorrectionData
                            {
                                AllowanceCharge = AllowanceChargePlToPEF2(algor, "id_invoice", id_invoice, kodwal, 2),
                                TaxTotal = TaxTotalPlToPEF2(algor, "id_invoice", id_invoice, kodwal, 2),
                                LegalMonetaryTotal = LegalMonetaryTotalPlToPEF2(algor, "id_invoice", id_invoice, kodwal, 2)
                            }
                        }
                    }
                },
                CustomizationID = invoice.CustomizationID,
                ProfileID = invoice.ProfileID,
                Id = invoice.Id,
                IssueDate = invoice.IssueDate,
                DueDate = invoice.DueDate,
                InvoiceCorrectionTypeCode = invoice.InvoiceTypeCode,
                Note = invoice.Note,
                TaxPointDate = invoice.TaxPointDate,
                DocumentCurrencyCode = invoice.DocumentCurrencyCode,
                TaxCurrencyCode = invoice.TaxCurrencyCode,
                AccountingCost = invoice.AccountingCost,
                BuyerReference = invoice.BuyerReference,
                InvoicePeriod = invoice.InvoicePeriod,
                OrderReference = invoice.OrderReference,
                BillingReference = invoice.BillingReference,
                DespatchDocumentReference = invoice.DespatchDocumentReference,
                ReceiptDocumentReference = invoice.ReceiptDocumentReference,
                OriginatorDocumentReference = invoice.OriginatorDocumentReference,
                ContractDocumentReference = invoice.ContractDocumentReference,
                AdditionalDocumentReference = invoice.AdditionalDocumentReference,
                ProjectReference = invoice.ProjectReference,
                AccountingSupplierParty = invoice.AccountingSupplierParty,
                AccountingCustomerParty = invoice.AccountingCustomerParty,
                PayeeParty = invoice.PayeeParty,
                TaxRepresentativeParty = invoice.TaxRepresentativeParty,
                Delivery = invoice.Delivery,
                PaymentMeans = invoice.PaymentMeans,
                PaymentTerms = invoice.PaymentTerms,
                AllowanceCharge = invoice.AllowanceCharge,
                TaxTotal = invoice.TaxTotal,
                LegalMonetaryTotal = invoice.LegalMonetaryTotal,
                CreditNoteLine = invoice.InvoiceLine
            };
        }
    }
}
