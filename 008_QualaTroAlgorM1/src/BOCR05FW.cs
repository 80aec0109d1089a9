/* Faktura na podstawie WZ                                               *
\* OcFunkcje\BOCR05FW.cs                                                 */
using System;
using System.Windows.Forms;
using Telbetix;
using QualaTro.Algor;
namespace    Telbetix . Eden . Algor . M1 . OcFunkcje{
  /// <summary>
  /// Handles creating a sales invoice from a goods-issue document, checking the selected row first
  /// and then calling the database function ocynk.oc_faktura_from_wz. Row fields are read into GR
  /// before GridRefresh and into T after it. Warnings stop the run if an invoice is already linked
  /// or the document status is 0. Otherwise the user confirms, then fills a six-field input form
  /// whose answers become the function's parameters. Any text returned by the function is shown; an
  /// empty result refreshes the invoice combo and the grid.
  /// </summary>
  public  class BOCR05FW:AlgorBase {
  public  void        A00(  ){
  base.GR= base.ReadField(new String[]{"id","id_mg_sprzedaz" } );
  GridRefresh("OCR05",base.GR[0/* id */] );
  base.T= base.ReadField(new String[]{"id","numer","status","id_mg_sprzedaz","id_kontr_perso" } );
  // GR was read before the refresh and T after it, so this branch catches a row that had no
  // invoice link before the refresh but has one now. It reloads the combo so the new link shows.
  if( IsEmpty(base.GR[1/* id_mg_sprzedaz */]) && !IsEmpty(base.T[3/* id_mg_sprzedaz */]) ) {
  base.GridSetComboSelectMyForm("OCR05","id_mg_sprzedaz" );
  base.ReloadComboData("OCR05_id_mg_sprzedaz" );
  ShowM("Faktura sprzedaży została już wystawiona do WZ numer "+
  ToString(base.T[1/* numer */])
  ,"Ocynkownia",0 /* vbOkOnly */, 
  2/* vbExclamation */
   );
  } else {
  if( base.T[2/* status */]==0 /* oc_wz_draft */) {
  base.ShowM("Przed wystawieniem faktury sprzedaży zatwierdź dokument 'Wydania towaru'"
  ,"Ocynkownia",0 /* vbOkOnly */, 
  2/* vbExclamation */
   );
  } else {
  if( !IsEmpty(base.T[3/* id_mg_sprzedaz */]) ) {
  ShowM("Faktura sprzedaży jest już wystawiona do WZ numer "+
  ToString(base.T[1/* numer */])
  ,"Ocynkownia",0 /* vbOkOnly */, 
  2/* vbExclamation */
   );
  } else {
  if( !IsEmpty(base.T[0/* id */]) ) {
  base.k= ShowM("Czy wystawić fakturę sprzedaży do WZ numer "+
  ToString(base.T[1/* numer */])+" ?"
  ,"Ocynkownia",4/* vbYesNo */, 
  1/* vbQuestion */
   );
  // 6 is the Yes result of the dialog shown with button code 4.
  if( base.k==6/* DialogResult.Yes */) {
   r              =base.ToInt(base.rokKal) ;
   m              =base.ToInt(base.mcKal) ;
   k              =ToInt(base.ksiegi) ;
   TN             =RMArchiw("F1",r,m) ;
  // Today and today plus 30 days come from the database server, not the local clock, and serve as
  // defaults for the date pickers.
  base.SqlSetCommand(" SELECT now() :: date ");
  base.SqlOpenQuery(0);
  DataNow        =base.ReadSelect(0);
  base.SqlSetCommand(" SELECT (now()+ interval '30 days') :: date ");
  base.SqlOpenQuery(0);
  DATA           =base.ReadSelect(0);
  sel            =" select id as v, spzap||' '||opis as k from mg_spzap ";
  sel1           =" select wartosc::text as v, wartosc as k from iksys.sl_literalny where kods='ROK' order by k desc ";
  sel2           =" select wartosc::text as v, wartosc::text as k from iksys.sl_literalny where kods='MC' order by wartosc::int ";
  
  // When id_kontr_perso is 8, payment defaults to "P" with the 30-day due date. Otherwise it
  // defaults to "G", due today.
  if(base.T[4/* id_kontr_perso */]==8)  {
   // Six defaults joined by "|@|" in the form's control order; PadLeft turns month 3 into "03".
   def            =ToString(r) + "|@|" +ToString(PadLeft(m,2,"0")) +
                  "|@|" +DataNow[0] + "|@|" +base.ToString((object)"P") +
                  "|@|" +DATA[0] + "|@|" + "0";
  } else  {
   def            =ToString(r) + "|@|" +ToString(PadLeft(m,2,"0")) +
                  "|@|" +DataNow[0] + "|@|" +base.ToString((object)"G") +
                  "|@|" +DataNow[0] + "|@|" + "0";
  }
  // Per-control sources in the same order: year and month queries, date picker start values,
  // payment-method query, and nothing for the currency field.
  _sel           =sel1 + "|@|" + sel2 + "|@|" + DataNow[0] + "|@|" + sel + "|@|" + DataNow[0] + "|@|" + ""; 
  
  KmC            =MyInputBox("ComboBox|@|ComboBox|@|DateTimePicker|@|ComboBox|@|DateTimePicker|@|Currency","Rok sprzedaży|@|Miesiąc sprzedaży|@|Data faktury|@|Sposób płatności|@|Termin płatności|@|Cena za kilogram" , def, _sel) ;
  c              ="|@|" ;
  if(KmC != "Cancel") {
   // The multi-character separator is replaced with one character before splitting.
   KmC            =Replace(KmC, c, "«") ;
   TKmC           =SplitToTabl(KmC, "«") ;
  } else {
   base.ShowM("Generowanie faktury anulowane", "Ocynkownia", 0, 0) ;
   return;
  }
  base.SqlSetCommand(" SELECT ocynk.oc_faktura_from_wz(:_id_oc_wydanie :: bigint, :_rok_kal :: smallint, :_mc_kal :: smallint, :_data :: date, :_spzap :: bigint, :_termin :: date, :_cena :: numeric )") ;
  // TKmC indexes 0 to 5 follow the form's field order.
  SqlAddParameterT<long>("_id_oc_wydanie", base.T[0]) ;
  SqlAddParameterT<short>("_rok_kal", TKmC[0]) ;
  SqlAddParameterT<short>("_mc_kal", TKmC[1]) ;
  SqlAddParameterT<DateTime>("_data", TKmC[2]) ;
  SqlAddParameterT<long>("_spzap", TKmC[3]) ;
  SqlAddParameterT<DateTime>("_termin", TKmC[4]) ;
  SqlAddParameter("_cena", TKmC[5]) ;
  base.SqlOpenQuery(0);
  KOM            =base.ReadSelect(0); 
  // A non-empty first column is a message from the function; an empty one means the invoice was
  // created.
  if( KOM[0] != "") {
   ShowM(KOM[0], "Komunikat", 0, 2) ;
  } else {
   base.GridSetComboSelectMyForm("OCR05", "id_mg_sprzedaz") ;
   base.ReloadComboData("OCR05_id_mg_sprzedaz") ;
   base.GridRefresh("OCR05") ;
  }
  }
  }
  }
  }
  }
  }

  }
}
