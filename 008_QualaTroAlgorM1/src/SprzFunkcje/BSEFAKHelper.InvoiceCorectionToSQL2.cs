/*
 * Writes one parsed e-invoice correction into the efaktura tables of a PostgreSQL database through
 * the AlgorBase command helpers. It first draws a new invoice id from a sequence. It then stores
 * the supplier, customer and optional tax representative parties with their addresses and
 * contacts, so their generated ids can go into the main efaktura.invoice row. After that insert it
 * passes the same id to the sibling helpers, which store references, delivery, payee, payment
 * means, allowances, taxes, totals and lines, then the original-invoice and correction data held
 * in the first three UBL extension slots. The commands issued here all use slot 0, so each is set,
 * given parameters and run before the next is set.
 */
using System;
using QualaTro.Algor.EFaktura;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        /// <summary>
        /// Extension method on AlgorBase; pef_docid is written unchanged into the pef_docid column.
        /// When the sequence read leaves IsSelect false the method returns before any row is
        /// written.
        /// </summary>
        public static void InvoiceCorectionToSQL2(this AlgorBase algor, InvoiceCorrection invoiceCorrection, string pef_docid)
        {
            // Stays 0 until the sequence yields a value; the early return keeps the zero from ever
            // reaching an insert.
            long id_invoice = 0;

            // The id is taken up front, not returned by the insert, because the invoice row and
            // every child row written after it need the same value.
            algor.SqlSetCommand("select nextval('efaktura.invoice_id_seq'::regclass )", 0);
            algor.SqlOpenQuery(0, null);

            // Reads the single column of the first row of slot 0; tb[0] is the sequence value,
            // parsed through its string form into a long.
            object[] tb = algor.ReadSelect(0);
            if (algor.IsSelect)
            { id_invoice = long.Parse(tb[0].ToString()); }
            else
            return;

            // Party rows go in before the invoice because the insert below stores their ids; the
            // address and contact rows are tied to the party id returned here.
            long? id_accountingsupplierparty =   PartyToSql2(algor, invoiceCorrection.AccountingSupplierParty.Party);
            long? id_addresssupplier = AddressToSql2(algor, invoiceCorrection.AccountingSupplierParty.Party.PostalAddress, id_accountingsupplierparty);
            long? id_contactsupplier = ContactToSql2(algor, invoiceCorrection.AccountingSupplierParty.Party.Contact, id_accountingsupplierparty);

            // Same three-step sequence for the customer: party first, then address and contact
            // linked to the new party id.
            long? id_accountingcustomerparty = PartyToSql2(algor, invoiceCorrection.AccountingCustomerParty.Party);
            long? id_addresscustomer = AddressToSql2(algor, invoiceCorrection.AccountingCustomerParty.Party.PostalAddress, id_accountingcustomerparty);
            long? id_contactcustomer = ContactToSql2(algor, invoiceCorrection.AccountingCustomerParty.Party.Contact, id_accountingcustomerparty);

            // The helper receives the possibly null TaxRepresentativeParty itself; its address is
            // only written when a representative is present, otherwise both id columns get null.
            long? id_TaxRepresentativeParty_party = TaxRepresentativePartyToSql2(algor, invoiceCorrection.TaxRepresentativeParty);
            long? id_TaxRepresentativeParty_address = null;
            if (invoiceCorrection.TaxRepresentativeParty != null)
            {
                id_TaxRepresentativeParty_address = AddressToSql2(algor, invoiceCorrection.TaxRepresentativeParty.PostalAddress, id_TaxRepresentativeParty_party);
            }

            // Column and parameter lists are matched by position, so a column added to one list
            // needs its value at the same place in the other. transmissiondate and rok come from
            // the server clock, and invoice_type and invoice_kind are fixed literals, so they have
            // no parameters.
            string proc = @" insert into efaktura.invoice 
                                                            ( id,transmissiondate, invoiceid, issuedate, duedate, invoicetypecode, note,  taxpointdate,
                                                              documentcurrencycode, taxcurrencycode, accountingcost, buyerreference,
                                                              invoiceperiod_startdate, invoiceperiod_enddate, invoiceperiod_descriptioncode,
                                                              orderreference_id, orderreference_salesorderid,
                                                              billingreference_invoicedocumentreference_id, billingreference_invoicedocumentreference_issuedate, 
                                                              despatchdocumentreference_id, receiptdocumentreference_id, originatordocumentreference_id, contractdocumentreference_id,
               
                                                              projectreference_id, id_accountingsupplierparty, 
                                                              id_addresssupplier, id_contactsupplier, id_accountingcustomerparty, id_addresscustomer, 
                                                              id_contactcustomer, paymentterms_note, invoice_type, invoice_kind, pef_docid,                                           
                                                              id_TaxRepresentativeParty_party, id_TaxRepresentativeParty_address,rok
                                                              
                                                            )
                                                   values   ( :id, now() :: timestamp,:invoiceid, :issuedate, :duedate, :invoicetypecode, :note, :taxpointdate,
                                                              :documentcurrencycode, :taxcurrencycode, :accountingcost, :buyerreference,
                                                              :invoiceperiod_startdate::date, :invoiceperiod_enddate, :invoiceperiod_descriptioncode,
                                                              :orderreference_id, :orderreference_salesorderid,
                                                              :billingreference_invoicedocumentreference_id, :billingreference_invoicedocumentreference_issuedate,
                                                              :despatchdocumentreference_id, :receiptdocumentreference_id, :originatordocumentreference_id,:contractdocumentreference_id,

                                                              :projectreference_id, :id_accountingsupplierparty,
                                                              :id_addresssupplier, :id_contactsupplier, :id_accountingcustomerparty, :id_addresscustomer,
                                                              :id_contactcustomer, :paymentterms_note, 'K', 'Z', :pef_docid,
                                                              :id_TaxRepresentativeParty_party, :id_TaxRepresentativeParty_address,extract(year from now()) :: int2 
                                                            
                                                            ) ";

            // Reuses slot 0, replacing the sequence query; every named parameter in the statement
            // needs exactly one SqlAddParameter call before SqlOpenDml.
            algor.SqlSetCommand(proc, 0);
            algor.SqlAddParameter("id", id_invoice);
            algor.SqlAddParameter("invoiceid", invoiceCorrection.Id.Id);
            algor.SqlAddParameter("issuedate", invoiceCorrection.IssueDate);
            // A year above 1000 is the test for a set date: an unset DateTime is 0001-01-01, year
            // 1, so it falls through. The due date then comes from PaymentMeans.PaymentDueDate if
            // that is set, and is null otherwise.
            if (invoiceCorrection.DueDate.Year > 1000)
            {
                algor.SqlAddParameter("duedate", invoiceCorrection.DueDate);
            }
            else if (invoiceCorrection.PaymentMeans != null && invoiceCorrection.PaymentMeans.PaymentDueDate.Year > 1000)
            {
                algor.SqlAddParameterT<DateTime>("duedate", invoiceCorrection.PaymentMeans.PaymentDueDate);
            }
            else 
            {
                // The typed overload is used for null so the parameter still carries a DateTime
                // type.
                algor.SqlAddParameterT<DateTime>("duedate", null);
            }
            algor.SqlAddParameter("invoicetypecode", invoiceCorrection.InvoiceCorrectionTypeCode.Code);
            algor.SqlAddParameter("note", invoiceCorrection.Note);
            // Same year test as the due date, but with no fallback: an unset tax point date is
            // stored as null.
            if (invoiceCorrection.TaxPointDate.Year > 1000)
            {
                algor.SqlAddParameterT<DateTime>("taxpointdate", invoiceCorrection.TaxPointDate);
            }
            else
            {
                algor.SqlAddParameterT<DateTime>("taxpointdate", null);
            }
            algor.SqlAddParameter("documentcurrencycode", invoiceCorrection.DocumentCurrencyCode);
            algor.SqlAddParameter("taxcurrencycode", invoiceCorrection.TaxCurrencyCode);
            algor.SqlAddParameter("accountingcost", invoiceCorrection.AccountingCost);
            algor.SqlAddParameter("buyerreference", invoiceCorrection.BuyerReference);
            // With no InvoicePeriod at all, both period dates are null; with a period present,
            // each date is tested on its own, so one can be null while the other is kept.
            if (invoiceCorrection.InvoicePeriod != null)
            {
                if (invoiceCorrection.InvoicePeriod.StartDate.Year > 1000)
                {
                    algor.SqlAddParameterT<DateTime>("invoiceperiod_startdate", invoiceCorrection.InvoicePeriod.StartDate);
                }
                else
                {
                    algor.SqlAddParameterT<DateTime>("invoiceperiod_startdate", null);
                }
            }
            else
            {
                algor.SqlAddParameterT<DateTime>("invoiceperiod_startdate", null);
            }
            if (invoiceCorrection.InvoicePeriod != null)
            {
                if (invoiceCorrection.InvoicePeriod.EndDate.Year > 1000)
                {
                    algor.SqlAddParameterT<DateTime>("invoiceperiod_enddate", invoiceCorrection.InvoicePeriod.EndDate);
                }
                else
                {
                    algor.SqlAddParameterT<DateTime>("invoiceperiod_enddate", null);
                }
            }
            else
            {
                algor.SqlAddParameterT<DateTime>("invoiceperiod_enddate", null);
            }

            // strValue is reset to null before each optional reference so a value from the
            // previous block never leaks into the next column.
            string strValue = null;
            if (invoiceCorrection.InvoicePeriod != null)
            {
                strValue = invoiceCorrection.InvoicePeriod.DescriptionCode;
            }
            algor.SqlAddParameter("invoiceperiod_descriptioncode", strValue);

            strValue = null;
            // Both the reference and its Id wrapper may be missing; either gap stores null rather
            // than throwing.
            if (invoiceCorrection.OrderReference != null && invoiceCorrection.OrderReference.Id != null)
            {
                strValue = invoiceCorrection.OrderReference.Id.Id;
            }
            algor.SqlAddParameter("orderreference_id", strValue);

            strValue = null;
            if (invoiceCorrection.OrderReference != null)
            {
                strValue = invoiceCorrection.OrderReference.SalesOrderId;
            }
            algor.SqlAddParameter("orderreference_salesorderid", strValue);

            strValue = null;
            // All three levels are checked because the stored value is the inner Id.Id of the
            // billed invoice reference.
            if (invoiceCorrection.BillingReference != null 
                && invoiceCorrection.BillingReference.InvoiceDocumentReference != null 
                && invoiceCorrection.BillingReference.InvoiceDocumentReference.Id != null)
            {
                strValue = invoiceCorrection.BillingReference.InvoiceDocumentReference.Id.Id;
            }
            algor.SqlAddParameter("billingreference_invoicedocumentreference_id", strValue);

            // Starting from DateTime.MinValue (year 1) makes a missing billing reference fail the
            // year test below and store null, just like an unset issue date.
            DateTime dtValue = DateTime.MinValue;
            if (invoiceCorrection.BillingReference != null && invoiceCorrection.BillingReference.InvoiceDocumentReference != null)
            {
                dtValue = invoiceCorrection.BillingReference.InvoiceDocumentReference.IssueDate;
            }
            if (dtValue.Year > 1000)
            {
                algor.SqlAddParameterT<DateTime>("billingreference_invoicedocumentreference_issuedate", dtValue);
            }
            else
            {
                algor.SqlAddParameterT<DateTime>("billingreference_invoicedocumentreference_issuedate", null);
            }

            strValue = null;
            if (invoiceCorrection.DespatchDocumentReference != null && invoiceCorrection.DespatchDocumentReference.Id != null)
            {
                strValue = invoiceCorrection.DespatchDocumentReference.Id.Id;
            }
            algor.SqlAddParameter("despatchdocumentreference_id", strValue);

            strValue = null;
            if (invoiceCorrection.ReceiptDocumentReference != null && invoiceCorrection.ReceiptDocumentReference.Id != null)
            {
                strValue = invoiceCorrection.ReceiptDocumentReference.Id.Id;
            }
            algor.SqlAddParameter("receiptdocumentreference_id", strValue);


            strValue = null;
            if (invoiceCorrection.OriginatorDocumentReference != null && invoiceCorrection.OriginatorDocumentReference.Id != null)
            {
                strValue = invoiceCorrection.OriginatorDocumentReference.Id.Id;
            }
            algor.SqlAddParameter("originatordocumentreference_id", strValue);

            strValue = null;
            if (invoiceCorrection.ContractDocumentReference != null && invoiceCorrection.ContractDocumentReference.Id != null)
            {
                strValue = invoiceCorrection.ContractDocumentReference.Id.Id;
            }
            algor.SqlAddParameter("contractdocumentreference_id", strValue);


            strValue = null;
            if (invoiceCorrection.ProjectReference != null && invoiceCorrection.ProjectReference.Id != null)
            {
                strValue = invoiceCorrection.ProjectReference.Id.Id;
            }
            algor.SqlAddParameter("projectreference_id", strValue);

            algor.SqlAddParameterT<long>("id_accountingsupplierparty", id_accountingsupplierparty);
            algor.SqlAddParameterT<long>("id_addresssupplier", id_addresssupplier);
            // A zero contact id is sent as null; a null id is not equal to 0, so it also takes the
            // first branch and is passed on as null there.
            if (id_contactsupplier != 0)
            {
                algor.SqlAddParameterT<long>("id_contactsupplier", id_contactsupplier);
            }
            else
            {
                algor.SqlAddParameterT<long>("id_contactsupplier", null);
            }

            algor.SqlAddParameterT<long>("id_accountingcustomerparty", id_accountingcustomerparty);
            algor.SqlAddParameterT<long>("id_addresscustomer", id_addresscustomer);
            if (id_contactcustomer != 0)
            {
                algor.SqlAddParameterT<long>("id_contactcustomer", id_contactcustomer);
            }
            else
            {
                algor.SqlAddParameterT<long>("id_contactcustomer", null);
            }

            strValue = null;
            if (invoiceCorrection.PaymentTerms != null)
            {
                strValue = invoiceCorrection.PaymentTerms.Note;
            }
            algor.SqlAddParameter("paymentterms_note", strValue);

            algor.SqlAddParameter("pef_docid", pef_docid);

            // Both ids are null when there is no tax representative, since the address step was
            // skipped and the party helper got null.
            algor.SqlAddParameterT<long>("id_TaxRepresentativeParty_party", id_TaxRepresentativeParty_party);
            algor.SqlAddParameterT<long>("id_TaxRepresentativeParty_address", id_TaxRepresentativeParty_address);

            // Runs the insert; the child helpers below are called only after it, since their rows
            // reference id_invoice.
            algor.SqlOpenDml();

            // Each child helper gets the column name "id_invoice" and the id, so it can link its
            // rows to this invoice.
            AdditionalDocumentReferenceToSQL2(algor, invoiceCorrection.AdditionalDocumentReference, "id_invoice", id_invoice);

            // Delivery also receives the customer party id, beside the invoice id.
            DeliveryToSql2(algor, invoiceCorrection.Delivery, id_accountingcustomerparty, "id_invoice", id_invoice);

            PayeePartyToSQL2(algor, invoiceCorrection.PayeeParty, "id_invoice", id_invoice);

            PaymentMeansToSQL2(algor, invoiceCorrection.PaymentMeans, "id_invoice", id_invoice);

            // The last argument separates the data sets: 1 for the correction's own data, 0 for
            // the original invoice data and 2 for the correction block in the extensions.
            AllowanceChargeToSQL2(algor, invoiceCorrection.AllowanceCharge, "id_invoice", id_invoice, 1);

            TaxTotalToSQL2(algor, invoiceCorrection.TaxTotal, "id_invoice", id_invoice, 1);

            decimal? totalTaxAmount = null;
            // The total tax handed to the monetary totals is the sum of the subtotal amounts of
            // the first TaxTotal.
            if (invoiceCorrection.TaxTotal != null && invoiceCorrection.TaxTotal[0].TaxSubtotal != null && invoiceCorrection.TaxTotal[0].TaxSubtotal[0].TaxAmount != null)
            {
                // Example: subtotals of 23.00 and 8.00 give 31.00. Null subtotals or amounts are
                // skipped, and with no first subtotal amount the total stays null rather than 0.
                totalTaxAmount = 0m;
                foreach (var taxSubtotal in invoiceCorrection.TaxTotal[0].TaxSubtotal)
                {
                    if (taxSubtotal != null && taxSubtotal.TaxAmount != null)
                        totalTaxAmount += taxSubtotal.TaxAmount.Quote;
                }
            }
            // The summed tax is passed beside the LegalMonetaryTotal object so the totals row can
            // include it.
            LegalMonetaryTotalToSQL2(algor, invoiceCorrection.LegalMonetaryTotal, "id_invoice", id_invoice, 1, totalTaxAmount);

            // The correction's CreditNoteLine collection is stored through the same line helper
            // under level 1.
            InvoiceLineToSQL2(algor, invoiceCorrection.CreditNoteLine, "id_invoice", id_invoice, 1);

            //ROZSZERZENIA

            for (int i = 0; i < 3; i++)
            {
                // Visits the first three extension slots; a slot with no ExtensionContent is
                // skipped entirely.
                if (invoiceCorrection.UblExtensions[i] != null && invoiceCorrection.UblExtensions[i].ExtensionContent != null)
                {
                    if (invoiceCorrection.UblExtensions[i].ExtensionContent.OriginalInvoiceData != null)
                    {
                        // Data of the original invoice, stored under level 0 with the same invoice
                        // id, so both versions sit against one invoice row.
                        InvoiceLinePlToSQL2(algor, invoiceCorrection.UblExtensions[i].ExtensionContent.OriginalInvoiceData.InvoiceLine, "id_invoice", id_invoice, 0);
                        AllowanceChargePlToSQL2(algor, invoiceCorrection.UblExtensions[i].ExtensionContent.OriginalInvoiceData.AllowanceCharge, "id_invoice", id_invoice, 0);
                        TaxTotalPlToSQL2(algor, invoiceCorrection.UblExtensions[i].ExtensionContent.OriginalInvoiceData.TaxTotal, "id_invoice", id_invoice, 0);

                        // Unlike the main path, the extension total starts at 0m, not null, and is
                        // taken straight from TaxTotal[0].TaxAmount, with no summing of subtotals.
                        totalTaxAmount = 0m;
                        if (invoiceCorrection.UblExtensions[i].ExtensionContent != null
                            && invoiceCorrection.UblExtensions[i].ExtensionContent .OriginalInvoiceData != null
                            && invoiceCorrection.UblExtensions[i].ExtensionContent.OriginalInvoiceData.TaxTotal != null
                            && invoiceCorrection.UblExtensions[i].ExtensionContent.OriginalInvoiceData.TaxTotal[0] != null
                            && invoiceCorrection.UblExtensions[i].ExtensionContent.OriginalInvoiceData.TaxTotal[0].TaxAmount != null
                            )
                        {
                            totalTaxAmount = invoiceCorrection.UblExtensions[i].ExtensionContent.OriginalInvoiceData.TaxTotal[0].TaxAmount.Quote;
                        }

                        // Receives 0 when the first TaxTotal or its amount is missing.
                        LegalMonetaryTotalPlToSQL2(algor, invoiceCorrection.UblExtensions[i].ExtensionContent.OriginalInvoiceData.LegalMonetaryTotal, "id_invoice", id_invoice, 0, totalTaxAmount);
                    }
                    // Checked apart from OriginalInvoiceData, so one slot can hold both blocks and
                    // write both levels.
                    if (invoiceCorrection.UblExtensions[i].ExtensionContent.InvoiceCorrection != null)
                    {
                        // Correction block at level 2: no line helper is called here, only
                        // allowances, taxes and totals.
                        AllowanceChargePlToSQL2(algor, invoiceCorrection.UblExtensions[i].ExtensionContent.InvoiceCorrection.AllowanceCharge, "id_invoice", id_invoice, 2);
                        TaxTotalPlToSQL2(algor, invoiceCorrection.UblExtensions[i].ExtensionContent.InvoiceCorrection.TaxTotal, "id_invoice", id_invoice, 2);

                        // Reset again so a total from the original-invoice block of the same slot
                        // is not reused.
                        totalTaxAmount = 0m;
                        if (invoiceCorrection.UblExtensions[i].ExtensionContent != null
                            && invoiceCorrection.UblExtensions[i].ExtensionContent.InvoiceCorrection != null
                            && invoiceCorrection.UblExtensions[i].ExtensionContent.InvoiceCorrection.TaxTotal != null
                            && invoiceCorrection.UblExtensions[i].ExtensionContent.InvoiceCorrection.TaxTotal[0] != null
                            && invoiceCorrection.UblExtensions[i].ExtensionContent.InvoiceCorrection.TaxTotal[0].TaxAmount != null
                            )
                        {
                            totalTaxAmount = invoiceCorrection.UblExtensions[i].ExtensionContent.InvoiceCorrection.TaxTotal[0].TaxAmount.Quote;
                        }
                        // Gets the first correction TaxTotal amount, or 0 when any link in the
                        // chain is null.
                        LegalMonetaryTotalPlToSQL2(algor, invoiceCorrection.UblExtensions[i].ExtensionContent.InvoiceCorrection.LegalMonetaryTotal, "id_invoice", id_invoice, 2, totalTaxAmount);
                    }
                }
            }
        }
    }
}
