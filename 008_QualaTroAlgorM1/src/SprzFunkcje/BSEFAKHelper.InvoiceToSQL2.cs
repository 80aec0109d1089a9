/*
 * Saves an e-invoice object into the efaktura tables through the AlgorBase SQL helpers. It first
 * draws a new invoice id from a PostgreSQL sequence and stops if no row comes back. Next it writes
 * the supplier, customer and optional tax representative records, keeping the ids they return. It
 * then binds those ids and the invoice's header fields to a single insert into efaktura.invoice.
 * Last, it calls the child helpers with the column name "id_invoice" and the new id.
 */
using System;
using System.Linq;

using QualaTro.Algor;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        public static void InvoiceToSQL2(this AlgorBase algor, QualaTro.Algor.EFaktura.Invoice invoice, String pef_docid)
        {
            // Stays 0 only on the early-return path; every later use comes after a successful read
            // of the sequence value.
            long newID = 0;

            // The id is reserved before any insert so the same value can go into the invoice row
            // and be handed to every child helper afterwards.
            algor.SqlSetCommand("select nextval('efaktura.invoice_id_seq'::regclass )");
            algor.SqlOpenQuery();
            // Row 0 of the result holds the single nextval column; it is read back as text and
            // parsed, so a value of 42 becomes 42L.
            object[] ob = algor.ReadSelect(0);

            if (algor.IsSelect)
            { newID = long.Parse(ob[0].ToString()); }
            else
            {
                // Nothing has been written by this method yet, so returning here leaves no partial
                // invoice.
                return;
            }

            //Party
            Nullable<Int64> id_accountingsupplierparty = PartyToSql2(algor, invoice.AccountingSupplierParty.Party);
            // The address and contact helpers get the party id returned just before, so each party
            // has to be saved before its address and contact.
            Nullable<Int64> id_addresssupplier = AddressToSql2(algor, invoice.AccountingSupplierParty.Party.PostalAddress, id_accountingsupplierparty);
            // The returned contact id is checked against 0 further down, so a 0 from this helper
            // ends up stored as NULL.
            Nullable<Int64> id_contactsupplier = ContactToSql2(algor, invoice.AccountingSupplierParty.Party.Contact, id_accountingsupplierparty);

            Nullable<Int64> id_accountingcustomerparty = PartyToSql2(algor, invoice.AccountingCustomerParty.Party);
            Nullable<Int64> id_addresscustomer = AddressToSql2(algor, invoice.AccountingCustomerParty.Party.PostalAddress, id_accountingcustomerparty);
            Nullable<Int64> id_contactcustomer = ContactToSql2(algor, invoice.AccountingCustomerParty.Party.Contact, id_accountingcustomerparty);

            // The tax representative is optional. Its party id is taken whatever the helper
            // returns for a null representative.
            Nullable<Int64> id_TaxRepresentativeParty_party = TaxRepresentativePartyToSql2(algor, invoice.TaxRepresentativeParty);

            // Without a tax representative the address helper is skipped and the column gets NULL.
            Nullable<Int64> id_TaxRepresentativeParty_address = null;
            if (invoice.TaxRepresentativeParty != null)
                id_TaxRepresentativeParty_address = AddressToSql2(algor, invoice.TaxRepresentativeParty.PostalAddress, id_TaxRepresentativeParty_party);

            //Invoice
            String sql = @" insert into efaktura.invoice 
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
                                                              :id_contactcustomer, :paymentterms_note, 'F', 'Z', :pef_docid,
                                                              :id_TaxRepresentativeParty_party, :id_TaxRepresentativeParty_address,extract(year from now()) :: int2 
                                                            ) ";

            // Each SqlAddParameter call that follows binds one :name placeholder of this command
            // by name. SqlOpenDml then executes it.
            algor.SqlSetCommand(sql);
            algor.SqlAddParameter("id", newID);

            algor.SqlAddParameter("invoiceid", invoice.Id.Id);
            algor.SqlAddParameter("issuedate", invoice.IssueDate);
            algor.SqlAddParameter("duedate", invoice.DueDate);
            algor.SqlAddParameter("invoicetypecode", invoice.InvoiceTypeCode.Code);
            algor.SqlAddParameter("note", invoice.Note);
            // An unset DateTime has year 1, so the year test maps a missing date to NULL. For
            // example, 0001-01-01 fails the test and is bound as null, while 2023-05-10 is bound
            // as a date.
            if (invoice.TaxPointDate.Year > 1000)
                algor.SqlAddParameterT<DateTime>("taxpointdate", invoice.TaxPointDate);
            else
                algor.SqlAddParameterT<DateTime>("taxpointdate", null);

            algor.SqlAddParameter("documentcurrencycode", invoice.DocumentCurrencyCode);
            algor.SqlAddParameter("taxcurrencycode", invoice.TaxCurrencyCode);
            algor.SqlAddParameter("accountingcost", invoice.AccountingCost);
            algor.SqlAddParameter("buyerreference", invoice.BuyerReference);

            // Both null paths, a missing period and an unset start date, bind null, so the
            // parameter is always present.
            if (invoice.InvoicePeriod != null)
                if (invoice.InvoicePeriod.StartDate.Year > 1000)
                    algor.SqlAddParameterT<DateTime>("invoiceperiod_startdate", invoice.InvoicePeriod.StartDate);
                else
                    algor.SqlAddParameterT<DateTime>("invoiceperiod_startdate", null);
            else
                algor.SqlAddParameterT<DateTime>("invoiceperiod_startdate", null);

            // Same rule for the end date: a missing period or a year at or below 1000 gives NULL.
            if (invoice.InvoicePeriod != null)
                if (invoice.InvoicePeriod.EndDate.Year > 1000)
                    algor.SqlAddParameterT<DateTime>("invoiceperiod_enddate", invoice.InvoicePeriod.EndDate);
                else
                    algor.SqlAddParameterT<DateTime>("invoiceperiod_enddate", null);
            else
                algor.SqlAddParameterT<DateTime>("invoiceperiod_enddate", null);

            // Each Lp_ local starts as null and takes a value only when every object on its path
            // exists. This avoids a NullReferenceException on optional parts.
            String Lp_invoiceperiod_descriptioncode = null;
            if (invoice.InvoicePeriod != null) Lp_invoiceperiod_descriptioncode = invoice.InvoicePeriod.DescriptionCode;
            algor.SqlAddParameter("invoiceperiod_descriptioncode", Lp_invoiceperiod_descriptioncode);

            String Lp_orderreference_id = null;
            // The id is nested twice (OrderReference.Id.Id), so both levels are checked before
            // reading.
            if (invoice.OrderReference != null && invoice.OrderReference.Id != null) Lp_orderreference_id = invoice.OrderReference.Id.Id;
            algor.SqlAddParameter("orderreference_id", Lp_orderreference_id);

            String Lp_orderreference_salesorderid = null;
            // SalesOrderId hangs directly on OrderReference, so only that one check is needed.
            if (invoice.OrderReference != null) Lp_orderreference_salesorderid = invoice.OrderReference.SalesOrderId;
            algor.SqlAddParameter("orderreference_salesorderid", Lp_orderreference_salesorderid);


            String Lp_billingreference_invoicedocumentreference_id = null;
            // All three levels of the billing reference must exist before the inner Id.Id is read.
            if (invoice.BillingReference != null && invoice.BillingReference.InvoiceDocumentReference != null && invoice.BillingReference.InvoiceDocumentReference.Id != null)
                Lp_billingreference_invoicedocumentreference_id = invoice.BillingReference.InvoiceDocumentReference.Id.Id;
            algor.SqlAddParameter("billingreference_invoicedocumentreference_id", Lp_billingreference_invoicedocumentreference_id);


            // Starting from MinValue lets a missing billing reference fall into the same year test
            // below and be stored as NULL.
            DateTime Lp_billingreference_invoicedocumentreference_issuedate = DateTime.MinValue;
            if (invoice.BillingReference != null && invoice.BillingReference.InvoiceDocumentReference != null)
                Lp_billingreference_invoicedocumentreference_issuedate = invoice.BillingReference.InvoiceDocumentReference.IssueDate;
            if (Lp_billingreference_invoicedocumentreference_issuedate.Year > 1000)
                algor.SqlAddParameterT<DateTime>("billingreference_invoicedocumentreference_issuedate", Lp_billingreference_invoicedocumentreference_issuedate);
            else
                algor.SqlAddParameterT<DateTime>("billingreference_invoicedocumentreference_issuedate", null);


            // The four document references below follow one pattern: the reference and its Id are
            // both required, otherwise NULL is bound.
            String Lp_despatchdocumentreference_id = null;
            if (invoice.DespatchDocumentReference != null && invoice.DespatchDocumentReference.Id != null) Lp_despatchdocumentreference_id = invoice.DespatchDocumentReference.Id.Id;
            algor.SqlAddParameter("despatchdocumentreference_id", Lp_despatchdocumentreference_id);

            String Lp_receiptdocumentreference_id = null;
            if (invoice.ReceiptDocumentReference != null && invoice.ReceiptDocumentReference.Id != null) Lp_receiptdocumentreference_id = invoice.ReceiptDocumentReference.Id.Id;
            algor.SqlAddParameter("receiptdocumentreference_id", Lp_receiptdocumentreference_id);

            String Lp_originatordocumentreference_id = null;
            if (invoice.OriginatorDocumentReference != null && invoice.OriginatorDocumentReference.Id != null) Lp_originatordocumentreference_id = invoice.OriginatorDocumentReference.Id.Id;
            algor.SqlAddParameter("originatordocumentreference_id", Lp_originatordocumentreference_id);

            String Lp_contractdocumentreference_id = null;
            if (invoice.ContractDocumentReference != null && invoice.ContractDocumentReference.Id != null) Lp_contractdocumentreference_id = invoice.ContractDocumentReference.Id.Id;
            algor.SqlAddParameter("contractdocumentreference_id", Lp_contractdocumentreference_id);

            String Lp_projectreference_id = null;
            if (invoice.ProjectReference != null && invoice.ProjectReference.Id != null) Lp_projectreference_id = invoice.ProjectReference.Id.Id;
            algor.SqlAddParameter("projectreference_id", Lp_projectreference_id);

            // The party and address ids are nullable and are passed through as returned, so a null
            // from a helper becomes a NULL column.
            algor.SqlAddParameterT<long>("id_accountingsupplierparty", id_accountingsupplierparty);
            algor.SqlAddParameterT<long>("id_addresssupplier", id_addresssupplier);
            // A contact id of 0 is stored as NULL. A null id also takes the first branch, because
            // null != 0 is true for a nullable, and is bound as null there.
            if (id_contactsupplier != 0)
                algor.SqlAddParameterT<long>("id_contactsupplier", id_contactsupplier);
            else
                algor.SqlAddParameterT<long>("id_contactsupplier", null);
            algor.SqlAddParameterT<long>("id_accountingcustomerparty", id_accountingcustomerparty);
            algor.SqlAddParameterT<long>("id_addresscustomer", id_addresscustomer);
            // Same 0-to-NULL rule for the customer contact.
            if (id_contactcustomer != 0)
                algor.SqlAddParameterT<long>("id_contactcustomer", id_contactcustomer);
            else
                algor.SqlAddParameterT<long>("id_contactcustomer", null);


            // Payment terms are optional; without them the note column is NULL.
            String Lp_paymentterms_note = null;
            if (invoice.PaymentTerms != null) Lp_paymentterms_note = invoice.PaymentTerms.Note;
            algor.SqlAddParameter("paymentterms_note", Lp_paymentterms_note);

            // The caller's document id is stored as given, with no check.
            algor.SqlAddParameter("pef_docid", pef_docid);

            algor.SqlAddParameterT<long>("id_TaxRepresentativeParty_party", id_TaxRepresentativeParty_party);
            algor.SqlAddParameterT<long>("id_TaxRepresentativeParty_address", id_TaxRepresentativeParty_address);

            // The invoice row is inserted here, before any child helper runs, so each of them
            // receives an id that already has a row.
            algor.SqlOpenDml();

            // Every child helper gets the foreign-key column name "id_invoice" plus newID and
            // handles its own part of the invoice.
            AdditionalDocumentReferenceToSQL2(algor, invoice.AdditionalDocumentReference, "id_invoice", newID);
            // Delivery also gets the customer party id saved earlier, so it needs the party step
            // above to have run.
            DeliveryToSql2(algor, invoice.Delivery, id_accountingcustomerparty, "id_invoice", newID);
            PayeePartyToSQL2(algor, invoice.PayeeParty, "id_invoice", newID);
            PaymentMeansToSQL2(algor, invoice.PaymentMeans, "id_invoice", newID);
            AllowanceChargeToSQL2(algor, invoice.AllowanceCharge, "id_invoice", newID);
            TaxTotalToSQL2(algor, invoice.TaxTotal, "id_invoice", newID); 

            // Stays null when there is no tax total, and LegalMonetaryTotalToSQL2 then gets null
            // for it.
            Nullable<decimal> taxAmount = null;
            // The subtotals of the first tax total are summed into the tax amount. Another tax
            // total does not change it.
            if (invoice.TaxTotal != null && invoice.TaxTotal[0]. TaxSubtotal != null && invoice.TaxTotal[0].TaxSubtotal[0].TaxAmount!=null)
                taxAmount= invoice.TaxTotal[0].TaxSubtotal.Where(s => s != null && s.TaxAmount != null).Sum(s => s.TaxAmount.Quote);

            // The summed tax amount goes along with the monetary totals, and the argument before
            // it is passed as null.
            LegalMonetaryTotalToSQL2(algor, invoice.LegalMonetaryTotal, "id_invoice", newID,null,taxAmount);
            // Invoice lines are written last, after all header-level children.
            InvoiceLineToSQL2(algor, invoice.InvoiceLine, "id_invoice", newID);
        }
        
    }
}
