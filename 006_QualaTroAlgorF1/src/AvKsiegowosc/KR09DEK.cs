/*
 * Runs the handlers of the KR09DEK screen: A00 draws fixed labels, A01, A02, A10 and A12 refresh
 * grids and counters, and A09 validates the current record. A09 stores in r whether the record was
 * new, and A10 reads r, so A09 must run before A10.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
public class KR09DEK : AlgorBase {

public void A00() {
// Inicjacja
 font = Tabl("Verdana",9,1);
 font1 = Tabl("Verdana",9,0);
 color = "0;0;0";
 color1 = "0;64;128";
 color2 = "0;128;0";
 DrawLine(color,1,10,86,850,86);
 DrawString("Wn","font",color2,140,0);
 DrawString("Ma","font",color2,250,0);
 DrawString("Saldo","font",color2,350,0);
 DrawString("PLN","font1",color2,10,15);
 DrawString("$$","font1",color2,10,33);
 DrawString("P/B","font1",color2,10,51);
}

public void A01() {
 GridRefresh("KR09DEK");
 RefreshCounters();
}

public void A02() {
 R1 = ReadFieldPanel("KR09A", "id");
 R2 = ReadFieldPanel("KR09B", "id");
 R3 = ReadFieldPanel("KR09C", "id");
 // Panels are tried in order A, B, C and only the first with an id is used; the letter D, Z or S
 // tells dekvat_lporz which one, then that grid reloads on the id.
 if(!IsEmpty(R1[0])) {
  SqlSetCommand(" select modulf1.dekvat_lporz(:_id::bigint,'D'::varchar)");
  SqlAddParameter("_id",R1[0]);
  SqlOpenDml();
  GridRefresh("KR09A",R1[0]);
 }
 else if(!IsEmpty(R2[0])) {
  SqlSetCommand(" select modulf1.dekvat_lporz(:_id::bigint,'Z'::varchar)");
  SqlAddParameter("_id",R2[0]);
  SqlOpenDml();
  GridRefresh("KR09B",R2[0]);
 }
 else if(!IsEmpty(R3[0])) {
  SqlSetCommand(" select modulf1.dekvat_lporz(:_id::bigint,'S'::varchar)");
  SqlAddParameter("_id",R3[0]);
  SqlOpenDml();
  GridRefresh("KR09C",R3[0]);
 }
}

public void A09() {
 r = IsNewRecord();
 DN = ReadField("konto_wn","konto_ma");
 a = IsEmpty(DN[0]) && IsEmpty(DN[1]);
 // A failed check only shows a message and sets result to false; the method goes on, so both
 // messages can appear.
 if(a) {
  ShowM("Konto może być puste","Komunikat");
  result = false;
 }
 TM = ReadFieldMaster("id_sl_sd");
 T = ReadField("d_vat", "rok");
 // A null rej_vat counts as 'T', so the VAT date is required only when sl_sd holds another value.
 SqlSetCommand(" SELECT coalesce(rej_vat,'T') FROM sl_sd WHERE id = :_id_sl_sd ");
 SqlAddParameterT<long>("_id_sl_sd",TM[0]);
 SqlOpenQuery();
 TT = ReadSelect();
 if(TT[0]!="T") {
  if(IsEmpty(T[0])) {
   ShowM("Dokument należy do rejestru VAT - 'Data VAT' nie może być pusta","Komunikat");
   result = false;
  }
 }
}

public void A10() {
 if(r) GridRefresh("KR09DEK");
 RefreshCounters();
}

public void A12() {
 RefreshCounters();
}


}
}
