/*
 * Validates a receipt advice row and then either exports it as an XML file or sends it through the
 * PEF service. A database function checks the row first, and a non-empty result stops the flow
 * with a message. The pef_xml flag picks the branch and is reset after an export. The login
 * obtained before sending is reused both to send and to process the queue. The returned
 * documentId, status and error are written back to the row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using QualaTro.Algor;
using QualaTro.Algor.EFaktura;

namespace QualaTro.Algor.M1.SprzFunkcje
{
	public partial class BSEFAK1E : AlgorBase
	{    
        public void A03()
        {
            // An unset flag counts as false, which selects the sending branch rather than the XML
            // export.
            if (pef_xml == null) pef_xml = false;
            T = ReadField(new string[] { "id", "pef_dosid", "pef_status", "pef_error", "receiptadvice_kind" });
            if (IsEmpty(T[0]))
                return;
            // The validation function returns a text, and any non-empty value is shown as the
            // message and stops the action.
            s1 = "select efaktura.valid_receiptadvice(:_id_receiptadvice::bigint) ";
            this.SqlSetCommand(s1);
            this.SqlAddParameter("_id_receiptadvice", T[0]);
            this.SqlOpenQuery();
            object[] tab = this.ReadSelect();
            if (!IsSelect)
                return;
            if (tab[0].ToString() != "")
            {
                ShowS("Naciśnij Szczegóły aby zobaczyć komunikat", "Info", 0, tab[0].ToString(), 0, 0, 0);
                return;
            }

            // This is skipped in XML mode, so an advice that was already sent can still be
            // exported.
            if (E(T[2]) != null && E(T[3]) == null && pef_xml == false)
            {
                ShowM("Potwierdzenie odbioru było wysłane");
                return;
            }
            // The credentials are needed only for sending, and login_pef and haslo_pef are reused
            // for the send call and the queue call.
            if (pef_xml == false && !BSEFAKHelper.PEF_Login(this, out login_pef, out haslo_pef))
                return;
            Int64 id = T[0];
            QualaTro.Algor.EFaktura.ReceiptAdvice receiptAdvice =
                BSEFAKHelper.ReceiptAdviceToPEF2(this, id);

            if (pef_xml)
            {
                // For id 42, the file is offered as Potwierdzenie_42 with the XML extension.
                string d = receiptAdvice.ToXml();
                TxtOpen();
                TxtWrite(d);
                TxtSaveD(0, "", "Potwierdzenie_" + T[0], "XML",
                  "Pliki tekstowe (*.XML)|*.XML", 0);
                pef_xml=false;
            }
            else {
                // Only the receiptadvice_kind value "S" may be sent.
                if (T[4] != "S")
                {
                    Show("Tego dokumentu nie można wysyłać");
                    return;
                }

                Dictionary<string, string> dt1 = PefDocumentSend<QualaTro.Algor.EFaktura.ReceiptAdvice>(0,
                    login_pef, haslo_pef, false, receiptAdvice);

                if (E(dt1) != null)
                {

                    String pef_docid = "";
                    String pef_status = "";
                    String pef_error = "";

                    if (dt1.ContainsKey("documentId"))
                        pef_docid = dt1["documentId"];
                    if (dt1.ContainsKey("status"))
                        pef_status = dt1["status"];

                    if (dt1.ContainsKey("error_message_0"))
                        pef_error = dt1["error_message_0"];
                    // When both keys are present, the error code replaces the error message.
                    if (dt1.ContainsKey("error_code_0"))
                        pef_error = dt1["error_code_0"];


                    // Without a returned documentId, the row is left unchanged and the grid is not
                    // refreshed.
                    if (pef_docid != "")      //zmieniono status - update  tabeli
                    {
                        string dml = " update efaktura.receiptadvice set " +
                           " pef_docid=:pef_docid, pef_status=:pef_status, pef_error=:pef_error," +
                           "transmissiondate=now() :: timestamp where id=:id ";

                        SqlSetCommand(dml);
                        SqlAddParameter<string>("pef_docid", pef_docid);
                        SqlAddParameter<string>("pef_status", pef_status);
                        SqlAddParameter<string>("pef_error", pef_error);
                        SqlAddParameter("id", T[0]);
                        SqlOpenDml();
                        // The queue is processed after the row is stored, and then the current
                        // panel is refreshed.
                        BSEFAKHelper.Pef_Queue(this, login_pef, haslo_pef);
                        panel = PanelName();
                        GridRefresh(panel);
                    }
                }
            }
        }

    }
}
