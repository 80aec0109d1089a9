/*
 * Checks the current invoice row against the database and then either saves it as an XML file or
 * sends it to the PEF broker, depending on the pef_xml flag. A00 reads the row, calls
 * efaktura.valid_invoice and stops with that function's message when it returns one. For type "F"
 * or "K" it builds the matching PEF document through BSEFAKHelper. When exporting, it saves the
 * XML and clears the flag. When sending, it requires kind "S", and on a returned documentId it
 * stores the broker's reply on the invoice, runs Pef_Queue and refreshes the grid.
 */
using QualaTro.Algor.EFaktura;
using QualaTro.Algor.M1.SprzFunkcje;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.SprzFunkcje 
{
    public partial class BSEFAK1E:AlgorBase
    {
        public void A00(){
			if (pef_xml == null)
			{
				// An unset flag is treated as send mode by every later check.
				pef_xml = false;
			}

			// The field order fixes the indexes used below: 0 id, 1 invoice_type, 2 pef_dosid, 3
			// pef_status, 4 pef_error, 5 invoice_kind.
			T = (object[])ReadField("id", "invoice_type", "pef_dosid", "pef_status", "pef_error", "invoice_kind");

			// Without a row id there is nothing to validate or send.
			if (IsEmpty(T[0]))
            {
				return;
			}

			s1 = "select efaktura.valid_invoice(:_id_invoice::bigint) ";
			SqlSetCommand(s1);
			SqlAddParameter("_id_invoice", T[0]);
			SqlOpenQuery(0);
			var e = ReadSelect(0);
			if (IsSelect)
            {
				// Non-empty text from valid_invoice is shown under Details, and nothing is
				// exported or sent.
				if (e[0].ToString() != "")
                {
					ShowS("Naciśnij Szczegóły aby zobaczyć komunikat", "Info", 0, e[0].ToString(), 0, 0, 0);
				}
				else
                {
					// A stored status with no stored error blocks a second send, but an XML export
					// is still allowed.
					if (E(T[3]) != null && E(T[4]) == null && pef_xml == false)
					{
						ShowM("Faktura była  wysłana.", "Komunikat", 0, 2);
						return;
					}

					// Credentials are asked for only when sending, and a failed login ends the
					// call.
					if (pef_xml == false && !BSEFAKHelper.PEF_Login(this, out login_pef, out haslo_pef))
					{
						return;
					}

					if (T[1] == "F")
					{
						Invoice invoice = BSEFAKHelper.InvoiceToPEF2(this, (long)T[0]);
						if (pef_xml)
						{
							string xml = ((PefDocumentBase)invoice).ToXml();
							TxtOpen();
							TxtWrite(xml);
							TxtSaveD(0, "", "Faktura_" + T[0], "XML", "Pliki tekstowe (*.XML)|*.XML", 0);
							// Resetting the flag makes the next call send rather than export.
							pef_xml = false;
							return;
						}

						// Only documents of kind "S" go to the broker.
						if (T[5] != "S")
						{
							Show("Tego dokumentu nie można wysyłać");
							return;
						}

						var response = PefDocumentSend(PefBrokerType.Telbetix, login_pef, haslo_pef, false, invoice);
						string documentId = "";
						string status = "";
						string error_message = "";
						if (E(response) != null)
						{
							if (response.ContainsKey("documentId"))
							{
								documentId = response["documentId"];
							}

							if (response.ContainsKey("status"))
							{
								status = response["status"];
							}

							if (response.ContainsKey("error_message_0"))
							{
								error_message = response["error_message_0"];
							}

							if (response.ContainsKey("error_code_0"))
							{
								// When both keys are present, the error code replaces the error
								// message.
								error_message = response["error_code_0"];
							}

							// The reply is stored only when the broker returned a documentId.
							if (documentId != "")
							{
								var s_update = "" +
								" update efaktura.invoice set "+
								"	pef_docid=:pef_docid,"+
								"   pef_status=:pef_status,"+
								"	pef_error=:pef_error,"+
								"   transmissiondate=now()::timestamp "+
								" where "+
								"	id=:id ";

								SqlSetCommand(s_update);
								SqlAddParameter("pef_docid", documentId);
								SqlAddParameter("pef_status", status);
								SqlAddParameter("pef_error", error_message);
								SqlAddParameter("id", T[0]);
								SqlOpenDml();
								// Pef_Queue reuses the same credentials, and the grid refresh then
								// shows the newly stored status.
								BSEFAKHelper.Pef_Queue(this, login_pef, haslo_pef);
								panel = PanelName();
								GridRefresh(panel);
							}
						}
					}
					else if (T[1] == "K")
					{
						// This branch repeats the invoice steps for a correction, with its own
						// builder and the "FakturaKor_" file prefix.
						InvoiceCorrection correction = BSEFAKHelper.InvoiceCorectionToPEF2(this, (long)T[0]);
						if (pef_xml)
						{
							string xml = ((PefDocumentBase)correction).ToXml();
							TxtOpen();
							TxtWrite(xml);
							TxtSaveD(0, "", "FakturaKor_" + T[0], "XML", "Pliki tekstowe (*.XML)|*.XML", 0);
							pef_xml = false;
							return;
						}

						if (T[5] != "S")
						{
							Show("Tego dokumentu nie można wysyłać");
							return;
						}

						var response = PefDocumentSend(PefBrokerType.Telbetix, login_pef, haslo_pef, false, correction);
						string documentId = "";
						string status = "";
						string error_message = "";
						if (E(response) != null)
						{
							if (response.ContainsKey("documentId"))
							{
								documentId = response["documentId"];
							}

							if (response.ContainsKey("status"))
							{
								status = response["status"];
							}

							if (response.ContainsKey("error_message_0"))
							{
								error_message = response["error_message_0"];
							}

							if (response.ContainsKey("error_code_0"))
							{
								error_message = response["error_code_0"];
							}

							if (documentId != "")
							{
								var s_update = "" +
								" update efaktura.invoice set " +
								"	pef_docid=:pef_docid," +
								"   pef_status=:pef_status," +
								"	pef_error=:pef_error," +
								"   transmissiondate=now()::timestamp " +
								" where " +
								"	id=:id ";

								SqlSetCommand(s_update);
								SqlAddParameter("pef_docid", documentId);
								SqlAddParameter("pef_status", status);
								SqlAddParameter("pef_error", error_message);
								SqlAddParameter("id", T[0]);
								SqlOpenDml();
								BSEFAKHelper.Pef_Queue(this, login_pef, haslo_pef);
								panel = PanelName();
								GridRefresh(panel);
							}
						}
					}
				}
			}
		}
    }
}
