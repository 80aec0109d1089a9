/*
 * Drains the PEF message queue and imports each document it names into the efaktura schema.
 * Pef_Queue asks the broker for one message at a time until it gets null. For each message it
 * downloads the document by its documentType and hands it to the matching ...ToSQL2 writer. It
 * then confirms the read, deletes the message and copies any status or error onto rows whose
 * pef_docid matches. CreditNoteToSQL2 is the writer for credit notes: it takes a sequence id,
 * stores the supplier and customer parties with their address and contact, then the header, the
 * monetary totals and each line under that id. All database work goes through the command held by
 * algor, which is set with SqlSetCommand, given its parameters and then run.
 */
using QualaTro.Algor.EFaktura;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        /// <summary>
        /// Processes the queue for the given PEF credentials, and b_platform is passed unchanged to
        /// every broker call. A failure to download or store a document shows its message and
        /// returns at once. That message is then neither confirmed nor deleted, and the closing
        /// summary is not shown.
        /// </summary>
        public static void Pef_Queue(this AlgorBase algor,string login_pef, string haslo_pef)
        {
            // Reset at the start of every pass, so values from the previous message do not reach
            // the status update at the end of the loop.
            string messageId = "";
            string status = "";
            string error = "";
            // Becomes true once any message has been received, and it only decides which closing
            // message is shown.
            bool b_found = false;

            // The loop has no count limit: it ends only when a request returns null or an import
            // step returns early.
            while (true)
            {
                // Each call yields one message as key/value pairs, or null when there is nothing
                // more to read.
                Dictionary<string, string> consumed_message = algor.PefGetMessages(PefBrokerType.PEF, login_pef, haslo_pef, b_platform);

                messageId = "";
                status = "";
                error = "";

                // This break is the only normal exit from the loop; the other exits are the
                // returns in the download branches.
                if (consumed_message == null) break;

                b_found = true;
                // messageId is taken whenever documentId is present, even if documentType is
                // missing, so a status-only message can still update stored rows below.
                if (consumed_message.ContainsKey("documentId"))
                {
                    messageId = consumed_message["documentId"];
                }

                // Only messages that name both a document and its type lead to a download. A type
                // outside the six handled here downloads nothing but is still confirmed as read.
                if (consumed_message.ContainsKey("documentId") && consumed_message.ContainsKey("documentType"))
                {
                    messageId = consumed_message["documentId"];

                    // documentType is compared as an exact, case-sensitive string against each of
                    // the six names.
                    if (consumed_message["documentType"] == "INVOICE")
                    {
                        Invoice invoice = null;

                        try
                        {
                            // Download errors are reported as variant A and storage errors as
                            // variant B, so the user can tell which step failed for each document
                            // type.
                            invoice = algor.PefDocumentGet<Invoice>(PefBrokerType.PEF, login_pef, haslo_pef, b_platform, consumed_message["documentId"]);
                        }
                        catch (Exception e)
                        {

                            algor.ShowS("Błąd przy ściąganiu faktury. A.", "Komunikat", MessageBoxIcon.None, e.Message);
                            return;
                        }

                        try
                        {
                            // messageId is stored as pef_docid on the imported row, and the status
                            // updates at the end of the loop match on that column.
                            InvoiceToSQL2(algor, invoice, messageId);
                        }
                        catch (Exception e)
                        {

                            algor.ShowS("Błąd przy ściąganiu faktury. B.", "Komunikat", MessageBoxIcon.None, e.Message);
                            return;
                        }

                        // The confirmation shows an empty number when the document carries no Id
                        // or an Id without a value.
                        string s_id = "";

                        if (invoice.Id != null && invoice.Id.Id != null)
                        {
                            s_id = invoice.Id.Id;
                        }

                        algor.ShowM("Została zaimportowana faktura o numerze " + s_id, "Komunikat", MessageBoxIcon.None);

                    }
                    else if (consumed_message["documentType"] == "INVOICE_CORRECTION")
                    {
                        InvoiceCorrection invoicecorection = null;

                        try
                        {
                            invoicecorection = algor.PefDocumentGet<InvoiceCorrection>(PefBrokerType.PEF, login_pef, haslo_pef, b_platform, consumed_message["documentId"]);
                        }
                        catch (Exception e)
                        {

                            algor.ShowS("Błąd przy ściąganiu faktury korekty. A.", "Komunikat", MessageBoxIcon.None, e.Message);
                            return;
                        }

                        try
                        {
                            InvoiceCorectionToSQL2(algor, invoicecorection, messageId);

                        }
                        catch (Exception e)
                        {

                            algor.ShowS("Błąd przy ściąganiu faktury korekty. B.", "Komunikat", MessageBoxIcon.None, e.Message);
                            return;
                        }

                        string s_id = "";

                        if (invoicecorection.Id != null && invoicecorection.Id.Id != null)
                        {
                            s_id = invoicecorection.Id.Id;
                        }

                        algor.ShowM("Została zaimportowana faktura korekta o numerze " + s_id, "Komunikat", MessageBoxIcon.None);
                    }
                    else if (consumed_message["documentType"] == "ORDER")
                    {
                        Order order = null;

                        try
                        {
                            order = algor.PefDocumentGet<Order>(PefBrokerType.PEF, login_pef, haslo_pef, b_platform, consumed_message["documentId"]);
                        }
                        catch (Exception e)
                        {

                            algor.ShowS("Błąd przy ściąganiu zamówienia. A.", "Komunikat", MessageBoxIcon.None, e.Message);
                            return;
                        }

                        try
                        {
                            OrderToSQL2(algor, order, messageId);

                        }
                        catch (Exception e)
                        {

                            algor.ShowS("Błąd przy ściąganiu zamówienia. B.", "Komunikat", MessageBoxIcon.None, e.Message);
                            return;
                        }

                        string s_id = "";
                        if (order.Id != null && order.Id.Id != null)
                        {
                            s_id = order.Id.Id;
                        }

                        algor.ShowM("Zostało zaimportowane zamówienie o numerze " + s_id, "Komunikat", MessageBoxIcon.None);
                    }
                    else if (consumed_message["documentType"] == "DESPATCH_ADVICE")
                    {
                        DespatchAdvice despatchAdvice = null;

                        try
                        {
                            despatchAdvice = algor.PefDocumentGet<DespatchAdvice>(PefBrokerType.PEF, login_pef, haslo_pef, b_platform, consumed_message["documentId"]);
                        }
                        catch (Exception e)
                        {

                            algor.ShowS("Błąd przy ściąganiu awizo. A.", "Komunikat", MessageBoxIcon.None, e.Message);
                            return;
                        }

                        try
                        {
                            DespatchAdviceToSQL2(algor, despatchAdvice, messageId);
                        }
                        catch (Exception e)
                        {

                            algor.ShowS("Błąd przy ściąganiu awizo. B.", "Komunikat", MessageBoxIcon.None, e.Message);
                            return;
                        }

                        string s_id = "";
                        if (despatchAdvice.Id != null && despatchAdvice.Id.Id != null)
                        {
                            s_id = despatchAdvice.Id.Id;
                        }

                        algor.ShowM("Zostało zaimportowane avizo o numerze " + s_id, "Komunikat", MessageBoxIcon.None);
                    }
                    else if (consumed_message["documentType"] == "CREDIT_NOTE")
                    {
                        CreditNote creditNote = null;

                        try
                        {
                            creditNote = algor.PefDocumentGet<CreditNote>(PefBrokerType.PEF, login_pef, haslo_pef, b_platform, consumed_message["documentId"]);
                        }
                        catch (Exception e)
                        {

                            algor.ShowS("Błąd przy ściąganiu noty księgowej. A.", "Komunikat", MessageBoxIcon.None, e.Message);
                            return;
                        }

                        try
                        {
                            // Credit notes go to CreditNoteToSQL2 below. An exception from any
                            // step inside it, such as a null supplier party, lands here as variant
                            // B.
                            CreditNoteToSQL2(algor, creditNote, messageId);
                        }
                        catch (Exception e)
                        {

                            algor.ShowS("Błąd przy ściąganiu noty księgowej. B.", "Komunikat", MessageBoxIcon.None, e.Message);
                            return;
                        }

                        string s_id = "";
                        if (creditNote.Id != null && creditNote.Id.Id != null)
                        {
                            s_id = creditNote.Id.Id;
                        }

                        algor.ShowM("Została zaimportowana nota księgowa o numerze " + s_id, "Komunikat", MessageBoxIcon.None);
                    }
                    else if (consumed_message["documentType"] == "RECEIPT_ADVICE")
                    {
                        ReceiptAdvice receiptAdvice = null;

                        try
                        {
                            receiptAdvice = algor.PefDocumentGet<ReceiptAdvice>(PefBrokerType.PEF, login_pef, haslo_pef, b_platform, consumed_message["documentId"]);
                        }
                        catch (Exception e)
                        {

                            algor.ShowS("Błąd przy ściąganiu potwierdzenia odbioru. A.", "Komunikat", MessageBoxIcon.None, e.Message);
                            return;
                        }

                        try
                        {
                            ReceiptAdviceToSQL2(algor, receiptAdvice, messageId);
                        }
                        catch (Exception e)
                        {

                            algor.ShowS("Błąd przy ściąganiu potwierdzenia odbioru. B.", "Komunikat", MessageBoxIcon.None, e.Message);
                            return;
                        }

                        string s_id = "";
                        if (receiptAdvice.Id != null && receiptAdvice.Id.Id != null)
                        {
                            s_id = receiptAdvice.Id.Id;
                        }

                        algor.ShowM("Zostało zaimportowane potwierdzenie odbioru o numerze " + s_id, "Komunikat", MessageBoxIcon.None);
                    }

                    // Confirmation is sent only after the import succeeded, because the failing
                    // branches return before reaching it.
                    algor.PefDocumentReadConfirmation(PefBrokerType.PEF, login_pef, haslo_pef, b_platform, consumed_message["documentId"]);
                }

                // The error text is both shown to the user and kept for the status update.
                if (consumed_message.ContainsKey("error_message_0"))
                {
                    error = consumed_message["error_message_0"];
                    algor.ShowS("Naciśnij Szczegóły aby zobaczyć komunikat", "Info", MessageBoxIcon.None, consumed_message["error_message_0"]);
                }

                // The code is put in front of the text: code "E1" with message "bad input" gives
                // "E1 bad input", and a code with no message gives "E1 " with a trailing space.
                if (consumed_message.ContainsKey("error_code_0"))
                {
                    error = consumed_message["error_code_0"] + " " + error;
                }

                if (consumed_message.ContainsKey("status"))
                {
                    status = consumed_message["status"];
                }

                // The message is deleted from the queue once it has been handled this far,
                // whatever it contained; its messageId key is separate from documentId.
                if (consumed_message.ContainsKey("messageId"))
                {
                    algor.PefDeleteMessage(PefBrokerType.PEF, login_pef, haslo_pef, b_platform, consumed_message["messageId"]);
                }

                // Status and error are written only for messages that name a document. messageId
                // stays empty when documentId is absent or is itself an empty string.
                if (consumed_message.ContainsKey("documentId"))
                {
                    if (messageId != "")
                    {
                        // With neither a status nor an error there is nothing to record, so the
                        // loop moves straight to the next message.
                        if (status == "" && error == "")
                        {
                            continue;
                        }
                        // The document type is not used here, so the same pef_docid is updated in
                        // all five document tables, and only a table holding a row with that id
                        // changes.
                        string sql = " update efaktura.invoice set pef_status=:pef_status, pef_error=:pef_error where pef_docid=:pef_docid ";

                        // Each statement is set first, then given the same three parameters, then
                        // run; the parameters are added again for every one of the five
                        // statements.
                        algor.SqlSetCommand(sql);
                        algor.SqlAddParameter("pef_docid", messageId);
                        algor.SqlAddParameter("pef_status", status);
                        algor.SqlAddParameter("pef_error", error);
                        algor.SqlOpenDml();

                        sql = " update efaktura.order set pef_status=:pef_status, pef_error=:pef_error where pef_docid=:pef_docid ";
                        algor.SqlSetCommand(sql);
                        algor.SqlAddParameter("pef_docid", messageId);
                        algor.SqlAddParameter("pef_status", status);
                        algor.SqlAddParameter("pef_error", error);
                        algor.SqlOpenDml();

                        sql = " update efaktura.despatchadvice set pef_status=:pef_status, pef_error=:pef_error where pef_docid=:pef_docid ";
                        algor.SqlSetCommand(sql);
                        algor.SqlAddParameter("pef_docid", messageId);
                        algor.SqlAddParameter("pef_status", status);
                        algor.SqlAddParameter("pef_error", error);
                        algor.SqlOpenDml();

                        sql = " update efaktura.creditnote set pef_status=:pef_status, pef_error=:pef_error where pef_docid=:pef_docid ";
                        algor.SqlSetCommand(sql);
                        algor.SqlAddParameter("pef_docid", messageId);
                        algor.SqlAddParameter("pef_status", status);
                        algor.SqlAddParameter("pef_error", error);
                        algor.SqlOpenDml();

                        sql = " update efaktura.receiptadvice set pef_status=:pef_status, pef_error=:pef_error where pef_docid=:pef_docid ";
                        algor.SqlSetCommand(sql);
                        algor.SqlAddParameter("pef_docid", messageId);
                        algor.SqlAddParameter("pef_status", status);
                        algor.SqlAddParameter("pef_error", error);
                        algor.SqlOpenDml();
                    }
                }
            }

            // b_found is false only when the very first request already returned null.
            if (!b_found)
            {
                algor.ShowM("Brak informacji z PEF", "Komunikat", MessageBoxIcon.None, 2);
                return;
            }

            algor.ShowM("Przetworzone informacje z PEF", "Komunikat", MessageBoxIcon.None, 2);
        }


        /// <summary>
        /// Stores one credit note and its lines under a new id from efaktura.creditnote_id_seq,
        /// with pef_docid linking it back to the broker document. AccountingSupplierParty,
        /// AccountingCustomerParty and their Party must be present, or the method throws to its
        /// caller.
        /// </summary>
        public static void CreditNoteToSQL2(this AlgorBase algor, CreditNote creditNote, string pef_docid)
        {

            long id = 0;

            // nextval reserves the id before any insert, so the header, the totals and the lines
            // can all reference it.
            algor.SqlSetCommand(@"select nextval('efaktura.creditnote_id_seq'::regclass )");

            algor.SqlOpenQuery();

            object[] res = algor.ReadSelect();

            // If the query returned no row, nothing is stored and the method returns without an
            // exception, so Pef_Queue still reports the document as imported.
            if (algor.IsSelect)
            {
                id = Int64.Parse(res[0].ToString());
            }
            else
            {
                return;
            }

            // Each party is stored before its address and contact, because its id is the owner key
            // passed to both; the customer follows the same order.
            long? id_accountingsupplierparty = BSEFAKHelper.PartyToSql2(algor, creditNote.AccountingSupplierParty.Party);

            // AddressToSql2 and ContactToSql2 receive the party id, so the stored address and
            // contact belong to that party.
            long? id_addresssupplier = BSEFAKHelper.AddressToSql2
                (algor, creditNote.AccountingSupplierParty.Party.PostalAddress, id_accountingsupplierparty);

            long? id_contactsupplier = BSEFAKHelper.ContactToSql2
                (algor, creditNote.AccountingSupplierParty.Party.Contact, id_accountingsupplierparty);

            long? id_accountingcustomerparty = BSEFAKHelper.PartyToSql2(algor, creditNote.AccountingCustomerParty.Party);

            long? id_addresscustomer = BSEFAKHelper.AddressToSql2
                (algor, creditNote.AccountingCustomerParty.Party.PostalAddress, id_accountingcustomerparty);

            long? id_contactcustomer = BSEFAKHelper.ContactToSql2
                (algor, creditNote.AccountingCustomerParty.Party.Contact, id_accountingcustomerparty);

            // The database clock sets transmissiondate, and creditNote_kind is fixed at 'Z' for
            // every credit note stored here.
            string sql = @" insert into efaktura.creditnote 
                                                ( id, transmissiondate,creditNote_kind, creditNoteId, issuedate, documentCurrencyCode, accountingCost, contractDocumentReference_id,
                                                       id_accountingsupplierparty, id_addresssupplier, id_contactsupplier, 
                                                       id_accountingcustomerparty, id_addresscustomer, id_contactcustomer, pef_docid,note   )
                                         values ( :id,now() :: timestamp,'Z', :creditnoteid, :issuedate, :documentCurrencyCode, :accountingcost, :contractDocumentReference_id,
                                                      :id_accountingsupplierparty, :id_addresssupplier, :id_contactsupplier, 
                                                      :id_accountingcustomerparty, :id_addresscustomer, :id_contactcustomer, :pef_docid,:note  );
                                     ";

            algor.SqlSetCommand(sql);
            algor.SqlAddParameter("id", id);
            algor.SqlAddParameter("creditnoteid", creditNote.Id.Id);
            algor.SqlAddParameter("issuedate", creditNote.IssueDate);
            algor.SqlAddParameter("note", creditNote.Note);
            // Optional values go through the typed SqlAddParameterT, which is the form this code
            // uses wherever a null may be passed.
            algor.SqlAddParameterT<string>("documentCurrencyCode", creditNote.DocumentCurrencyCode);
            algor.SqlAddParameterT<string>("accountingcost", creditNote.AccountingCost);

            // Without a contract reference the column is stored as null; with one, its Id must be
            // set.
            if (creditNote.ContractDocumentReference != null)
            {
                algor.SqlAddParameterT<string>("contractDocumentReference_id", creditNote.ContractDocumentReference.Id.Id);
            }
            else
            {
                algor.SqlAddParameterT<string>("contractDocumentReference_id", null);
            }

            algor.SqlAddParameterT<long>("id_accountingsupplierparty", id_accountingsupplierparty);
            algor.SqlAddParameterT<long>("id_addresssupplier", id_addresssupplier);

            // A contact id of 0 is stored as null. A null contact id does not equal 0, so it is
            // passed on as it is.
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

            algor.SqlAddParameter("pef_docid", pef_docid);

            // The header is inserted before the totals and lines, which refer to it through its
            // id.
            algor.SqlOpenDml();

            // The totals writer is told which foreign key column to fill, id_creditnote, and the
            // credit note id to put in it.
            BSEFAKHelper.LegalMonetaryTotalToSQL2(algor, creditNote.LegalMonetaryTotal, "id_creditnote", id);


            // A credit note with no line array stores only its header and totals, and an empty
            // array likewise stores no lines.
            if (creditNote.CreditNoteLine != null)
            {
                string sqlInsertLine = @" insert into efaktura.creditnote_line
                                  (  id, id_creditnote,  creditNoteLine_id,   creditNoteLine_schemeid,   note,
                                     lineExtensionAmount_currencyId,  lineExtensionAmount_Quote,  accountingCost )
                            values( :id, :id_creditnote, :creditNoteLine_id,  :creditNoteLine_schemeid,  :note,
                                    :lineExtensionAmount_currencyId, :lineExtensionAmount_Quote, :accountingCost );                                               
                                                 ";

                for (int i = 0, len = creditNote.CreditNoteLine.Length; i < len; i++)
                {
                    // Each line takes its own id from efaktura.creditnote_line_id_seq before its
                    // insert is prepared.
                    algor.SqlSetCommand(@"select nextval('efaktura.creditnote_line_id_seq'::regclass) ");
                    algor.SqlOpenQuery();
                    object[] resline = algor.ReadSelect();

                    long idline = Int64.Parse(resline[0].ToString());

                    algor.SqlSetCommand(sqlInsertLine);
                    algor.SqlAddParameter("id", idline);
                    algor.SqlAddParameter("id_creditnote", id);

                    // A line without an Id stores null for both the line id and its scheme id.
                    if (creditNote.CreditNoteLine[i].Id != null)
                    {
                        algor.SqlAddParameterT<string>("creditNoteLine_id", creditNote.CreditNoteLine[i].Id.Id);
                        algor.SqlAddParameterT<string>("creditNoteLine_schemeid", creditNote.CreditNoteLine[i].Id.SchemeId);
                    }
                    else
                    {
                        algor.SqlAddParameterT<string>("creditNoteLine_id", null);
                        algor.SqlAddParameterT<string>("creditNoteLine_schemeid", null);
                    }

                    algor.SqlAddParameterT<string>("note", creditNote.CreditNoteLine[i].Note);

                    // A missing amount stores null for both currency and value. With an amount
                    // present, such as CurrencyId "PLN" and Quote 12.50, both are stored as given.
                    if (creditNote.CreditNoteLine[i].LineExtensionAmount != null)
                    {
                        algor.SqlAddParameterT<string>("lineExtensionAmount_currencyId", creditNote.CreditNoteLine[i].LineExtensionAmount.CurrencyId);
                        algor.SqlAddParameterT<decimal>("lineExtensionAmount_Quote", creditNote.CreditNoteLine[i].LineExtensionAmount.Quote);
                    }
                    else
                    {
                        algor.SqlAddParameterT<string>("lineExtensionAmount_currencyId", null);
                        algor.SqlAddParameterT<string>("lineExtensionAmount_Quote", null);
                    }

                    // The line's own AccountingCost fills this column, not the header's value.
                    algor.SqlAddParameterT<string>("AccountingCost", creditNote.CreditNoteLine[i].AccountingCost);

                    // Each line is inserted as a separate statement, in array order, all under the
                    // same id_creditnote.
                    algor.SqlOpenDml();
                }
            }
        }    
    
    }
}
