/*
 * Sends the current despatch advice record to the PEF broker, or saves it as an XML file when
 * pef_xml is true. A02 reads the record's id and PEF fields, asks the database function
 * efaktura.valid_despatch for a validation message, then builds the advice through BSEFAKHelper.
 * After a send that returns a document id, it stores the returned id, status and error on the row,
 * runs Pef_Queue and refreshes the grid. pef_xml works as a one-shot switch that is reset after an
 * export.
 */
using System.Collections.Generic;

namespace QualaTro.Algor.M1.SprzFunkcje
{
  public partial class BSEFAK1E : AlgorBase
  {



//---------------------

public void A02()
{              // Awizo_wysylka
  if (pef_xml==null) pef_xml=false;  
  T= ReadField("id","pef_dosid","pef_status","pef_error", "despatchadvice_kind");     
  // Without a record id there is nothing to validate or send.
  if (IsEmpty(T[0])) return;  
  s1= @"select efaktura.valid_despatch(:_id_despatch::bigint) ";
  SqlSetCommand(s1);
  SqlAddParameter("_id_despatch", T[0]);
  SqlOpenQuery();
  var e = ReadSelect(0);
  if (  !IsSelect) return;
   // A non-empty result from the validation function stops the send, and its text is shown under
   // Details.
   if (e[0].ToString()!="") 
   { ShowS(@"Naciśnij Szczegóły aby zobaczyć komunikat", @"Info", 0, e[0].ToString(), 0,0,0);    return; }
   if (E(T[2]) != null && E(T[3]) == null && pef_xml == false) 
   { ShowM("Awizo  było wysłane", @"Komunikat",0,2);return;
   }
   // Login is skipped for XML export; the login_pef and haslo_pef it sets are reused by the send
   // and by Pef_Queue.
   if ((bool)pef_xml==false) if (!BSEFAKHelper.PEF_Login(this, out login_pef, out haslo_pef))  return;
   long id_despatch = T[0];      
   QualaTro.Algor.EFaktura.DespatchAdvice da= BSEFAKHelper.DespatchAdviceToPEF2(this, id_despatch);  
   if (pef_xml)
   {
    string outx=da.ToXml();
    TxtOpen();
    TxtWrite(outx);
    TxtSaveD(0, "", "Awizo_" + T[0], "XML", "Pliki tekstowe (*.XML)|*.XML", 0);
    pef_xml=false; 
    return;
   }
   // This check comes after the export branch, so advices whose kind is not "S" can still be saved
   // as XML but not sent.
   if (T[4]!="S")  { Show("Tego dokumentu nie można wysyłać");  return;  } 
   
   Dictionary<string, string> map = PefDocumentSend<QualaTro.Algor.EFaktura.DespatchAdvice>(
                                     QualaTro.Algor.EFaktura.PefBrokerType.Kontrahent,
                                     login_pef, haslo_pef,
                                     false,
                                     da);
   string v_Dod_ID=@"";   
   string v_Dod_Status=@""; 
   string v_Dod_Blad=@"";
   if (E(map) !=null)
   {
    if (map.ContainsKey("documentId")) v_Dod_ID = map["documentId"];
    if (map.ContainsKey("status")) v_Dod_Status = map["status"];
    if (map.ContainsKey("error_message_0")) v_Dod_Blad = map["error_message_0"];
    // Read after the message, so when both are returned the error code is what gets stored.
    if (map.ContainsKey("error_code_0")) v_Dod_Blad = map["error_code_0"];

    
    // Without a documentId the row stays unchanged and the queue is not processed.
    if ( v_Dod_ID!="")
    {
     string send_doc=@"
     update efaktura.despatchadvice set 
      pef_docid=:pef_docid, pef_status=:pef_status, pef_error=:pef_error,transmissiondate=now() :: timestamp
     where id=:id ";
     SqlSetCommand(send_doc);
     SqlAddParameter("pef_docid", v_Dod_ID);
     SqlAddParameter("pef_status", v_Dod_Status);
     SqlAddParameter("pef_error", v_Dod_Blad); 
     SqlAddParameter("id", T[0]);
     SqlOpenDml();
     BSEFAKHelper.Pef_Queue(this, login_pef, haslo_pef);
     panel=PanelName();
     GridRefresh(panel);

    } 
   } 

}












  }
}
