/*
 * Validates the current order, then either saves it as an XML file or sends it to the EFAKTURA
 * broker and records the broker's reply on the order row. A01 reads the row's fields, asks the
 * database to validate the order, and stops early on an error message, an already-sent order or a
 * failed login. The pef_xml flag picks between export and sending, and export clears the flag
 * afterwards.
 */
using QualaTro.Algor;
using QualaTro.Algor.M1.SprzFunkcje;
using System.Collections.Generic;
using QualaTro.Algor.EFaktura;
using System.Xml;
using System.Xml.Schema;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public partial class BSEFAK1E : AlgorBase
    {
        public void A01()
        {
            // A null flag is treated as send mode, so the later comparisons with false hold.
            if (pef_xml == null) 
                pef_xml = false;
            
            // T keeps the listed order: 0 id, 1 dosid, 2 status, 3 error, 4 order kind.
            T = ReadField("id", 
                            "pef_dosid", 
                            "pef_status", 
                            "pef_error",
                            "order_kind");

            if (IsEmpty(T[0])) return;
 

            // The database function returns a message; an empty one means the order passed
            // validation.
            s1 = "select efaktura.valid_order(:_id_order::bigint) ";
            SqlSetCommand(s1);
            SqlAddParameter("_id_order", T[0]);

            SqlOpenQuery();
            object[] r = ReadSelect();
            // With no row returned, nothing further is attempted.
            if (!IsSelect) return;
            if (r[0].ToString() != "")
            {
                ShowS("Naciśnij Szczegóły aby zobaczyć komunikat", "Info", 0, r[0].ToString());
                return;
            }

            //Jeżeli dokument był wysłany to dalsze czynności pomijamy i kończymy procedurę
            if (E(T[2]) != null && E(T[3]) == null && pef_xml == false)
            {
                ShowM("Zamówienie  było wysłane", "Komunikat");
                return;
            }

            //login i hasło wskazujące brokera EFAKTURA
            if (pef_xml == false && BSEFAKHelper.PEF_Login(this, out login_pef, out haslo_pef) == false)
                return;

            long id = T[0];
            Order pef = BSEFAKHelper.OrderToPEF2(this, id);
            // Export runs before the order kind check, so any order can be saved; for id 42 the
            // file is named Zamowienie_42.XML.
            if (pef_xml == true)
            {
                // zapisanie pliku XML na dysk
                string Xml = pef.ToXml();
                TxtOpen();
                TxtWrite(Xml);
                TxtSaveD(0, "", "Zamowienie_" + T[0], "XML", "Pliki tekstowe (*.XML)|*.XML");
                pef_xml = false;
                return;
            }

            // Only orders of kind S may be sent to the broker.
            if (T[4] != "S")
            {
                Show("Tego dokumentu nie można wysyłać");
                return;
            }

            //wysyłamy dokument XML przy pomocy BrokerType EDI i logowania PEF
            Dictionary<string, string> resp = PefDocumentSend
                                              (PefBrokerType.Edi,
                                              login_pef,
                                              haslo_pef,
                                              false,
                                              pef);

            // obsługa odpowiedzi
            string doc_id = "";
            string status = "";
            string error_message = "";
            // Reply keys are read only when present, so a missing key leaves an empty string.
            if (E(resp) != null)
            {
                if (resp.ContainsKey("documentId"))
                    doc_id = resp["documentId"];
                if (resp.ContainsKey("status"))
                    status = resp["status"];
                if (resp.ContainsKey("error_message_0"))
                    error_message = resp["error_message_0"];
                if (resp.ContainsKey("error_code_0"))
                    error_message = resp["error_code_0"];
                // zapis do bazy danych docID i statusu
                if (doc_id != "")
                {
                    string com = " update efaktura.order " +
                " set  pef_docid=:pef_docid, pef_status=:pef_status, pef_error=:pef_error,transmissiondate=now() :: timestamp" +
                " where id=:id ";
                    SqlSetCommand(com);
                    SqlAddParameter("pef_docid", doc_id);
                    SqlAddParameter("pef_status", status);
                    SqlAddParameter("pef_error", error_message);
                    SqlAddParameter("id", T[0]);
                    SqlOpenDml();
                    //Pobranie odpowiedzi w tym samym obiegu

                    BSEFAKHelper.Pef_Queue(this, login_pef, haslo_pef);

                    panel = PanelName();

                    // The grid is refreshed so the new status shows at once.
                    GridRefresh(panel);
                }
            }
        }
    }
}
