/*
 * Sends the current credit note as an e-invoice or, when pef_xml is true, saves it as an XML file
 * instead. The record's fields are read, the note is checked by the database function
 * efaktura.valid_creditnote, and BSEFAKHelper builds the CreditNote object. On the send path, the
 * broker's reply is written back to efaktura.creditnote. The shared pef_xml flag is reset to false
 * after an export, so each export request covers only one call.
 */
#pragma warning disable 1591

using QualaTro.Algor.EFaktura;
namespace QualaTro.Algor.M1.SprzFunkcje
{
    using System.Collections.Generic;


    /// <summary>
    /// Wysyłanie e-faktury z faktury korygującej
    /// <para>EduProgType=1126 [  Wysłanie e-fv z faktury korygującej ] </para>
    /// </summary>
    public partial class BSEFAK1E : AlgorBase
    {
        /// <summary>
        /// // Wysyłanie e-faktury z faktury korygującej
        /// <para>Polecenia: Wysłanie e-faktury z faktury korygującej | ffsbase P1126</para>
        /// </summary>		
        public void A04()
        {
            // A null pef_xml counts as false, because the later comparisons need a set value.
            if (pef_xml == null)
                pef_xml = false;

            // The code reads T by position: 0 is the id, 2 the status, 3 the error and 4 the kind.
            T = ReadField(new string[] { "id", "pef_dosid", "pef_status", "pef_error", "creditnote_kind" });

            if (IsEmpty(T[0]))
                return;

            // Any non-empty text returned by the function is a validation message that blocks
            // sending.
            s1 = "select efaktura.valid_creditnote(:_id_creditnote::bigint) ";
            SqlSetCommand(s1);
            SqlAddParameter("_id_creditnote", T[0]);

            SqlOpenQuery();
            dynamic[] Res = ReadSelect();

            if (!IsSelect)
                return;

            if (Res[0].ToString() != "")
            {
                ShowS("Naciśnij Szczegóły aby zobaczyć komunikat", "Info", 0, Res[0].ToString());
                return;
            }

            // A stored status with no stored error means the note was already sent, so only an XML
            // export may go ahead.
            if (E(T[2]) != null && E(T[3]) == null && pef_xml == false)
            {
                ShowM("Nota księgowa była  wysłana", "Komunikat", 0, 2);
                return;
            }

            // Only sending needs login_pef and haslo_pef, so an export skips the login.
            if (pef_xml == false && !BSEFAKHelper.PEF_Login(this, out login_pef, out haslo_pef))
                return;

            long _id_creditnote = T[0];
            CreditNote doc = BSEFAKHelper.CreditNoteOrderToPEF2(this, _id_creditnote);

            // For example, id 42 is saved as Nota_42.
            if (pef_xml)
            {
                string XML = doc.ToXml();
                TxtOpen();
                TxtWrite(XML);
                TxtSaveD(0, "", "Nota_" + T[0], "XML", "Pliki tekstowe (*.XML)|*.XML", 0);
                pef_xml = false;
                return;
            }

            // The kind check comes after the export branch, so only sending requires kind "S".
            if (T[4] != "S")
            {
                Show("Tego dokumentu nie można wysyłać");
                return;
            }

            Dictionary<string, string> PEF_Document = PefDocumentSend<CreditNote>(default(PefBrokerType), login_pef, haslo_pef, false, doc);

            string DocumentId = "", Status = "", Message = "";

            if (E(PEF_Document) != null)
            {
                if (PEF_Document.ContainsKey("documentId")) DocumentId = PEF_Document["documentId"];
                if (PEF_Document.ContainsKey("status")) Status = PEF_Document["status"];
                if (PEF_Document.ContainsKey("error_message_0")) Message = PEF_Document["error_message_0"];
                // When both keys are present, error_code_0 overwrites error_message_0 in Message.
                if (PEF_Document.ContainsKey("error_code_0")) Message = PEF_Document["error_code_0"];

                // The row is updated only when a documentId is returned; otherwise nothing is
                // saved.
                if (DocumentId != "")
                {
                    string s2 = " update efaktura.creditnote set  pef_docid=:pef_docid, pef_status=:pef_status, pef_error=:pef_error,transmissiondate=now() :: timestamp where id=:id ";

                    SqlSetCommand(s2);
                    SqlAddParameter<string>("pef_docid", DocumentId);
                    SqlAddParameter<string>("pef_status", Status);
                    SqlAddParameter<string>("pef_error", Message);
                    SqlAddParameter("id", T[0]);

                    SqlOpenDml();
                    // The queue call runs only after the row update.
                    BSEFAKHelper.Pef_Queue(this, login_pef, haslo_pef);

                    panel = PanelName();
                    GridRefresh(panel);
                }
            }
        }

    }
}

#pragma warning restore 1591
