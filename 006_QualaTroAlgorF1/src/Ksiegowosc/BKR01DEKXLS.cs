using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Ksiegowosc
{
  public class BKR01DEKXLS: AlgorBase
  {

   public void A00()
   {
      T=ReadFieldMaster("id","bloka");                                // blokada dokumentu
      pn=MasterPanelName();
      SqlSetCommand(" select  lp_dz is not null from ks_velsavik where id=:id", 0);
      SqlAddParameter("id",T[0]);                // informacja czy posiada wpisy,
                                          // czy wprowadzane dane indentyfikujące dziennik i rok kalendarzowy nie jest wpisane na stałe
      SqlOpenQuery(0);
      T6=ReadSelect(0);
      // Stops when the document already has a journal number; this is the only check that sets
      // result to false.
      if (T6[0]) 
      {
       ShowM("Blokada Lp dziennika","Komunikat",0,2);
       result=false;
       return;
      }
      if (pn!="KR01")                 // sprawdza czy w panelu jest Dokument księgowy           
      {
       ShowM("Dane z excela można zaimportować tylko do dokumentu księgowego","Księgowość",0,2);
       return;
      }
      TN=RMKalArchiw("F1", (int)rokKal, (int)mcKal);  // sprawdzenie, czy miesiąc jest otwarty
      if(TN) {                                        // true=zamknięty 
        ShowM("Miesiąc archiwalny! Nie można importować danych.","Komunikat.",0,2);
        return;
      }
      if (IsPanelLocked())                  // sprawdzenie czy dokument nie jest zablokowany
      {
       ShowM("Dokument zablokowany","Księgowość",0,2);
       return;
      }
      // Column bloka read from the master panel; a null value counts as unlocked.
      if (Coalesce(T[1],false))  
      {
       ShowM("Dokument zablokowany","Księgowość",0,2);
       return;
      }
      s1=@"
                    Czy przepisać dane z excela ? \n\n
                    Plik xlsx lub xls musi zawierać co najmniej 4 kolumny  \n Konto wn | Konto ma | kwota wn | kwota ma \n\n
                    Następne kolumny kolejno mogą występować: \nopis|numer dowodu|data dowodu|data vat|termin płatności|NIP \n\n
                    Uwaga: Pierwszy wiersz w pliku jest pomijany.
                 
                ";
      k = ShowM(s1,"Księgowość",4,1);
      // Only answer 6 (Yes) continues; any other answer cancels without a message.
      if (k != 6) 
      {
        return;
      }
      x=XlsOpen(0); // Otwarcie pliku do importu
      if (x != 1) 
      {
        ShowM("Brak wybranego pliku do importu.","Księgowość",0,2);
        return;
      }
      //Odczyt liczby kolumn i rekordów z ecela
      kolumny = XlsColumnCount();
      rekordy = XlsRowCount();
      //Import danych do bazy
      if (rekordy > 1000) {
        rekordy = 1000;
      }
      // The sheet's header row is read as the column names, so row 1 is the first data row; with
      // the cap above at most 1000 data rows are imported.
      for (int cx = 1; cx <= rekordy; cx++)
      {
        // All ten cells are always sent, even when the sheet has only the four required columns,
        // so the database function receives a fixed-length text array.
        SqlSetCommand("Select modulf1.dodaj_dekret_excel(:id_velsavik::bigint,:pn,array[:a1,:a2,:a3,:a4,:a5,:a6,:a7,:a8,:a9,:a10] :: text[])",0);
        SqlAddParameterT<string>("id_velsavik",T[0]);
        SqlAddParameterT<string>("pn",pn);
        SqlAddParameterT<string>("a1",XlsRead(cx,1));   // Odczyt wartoąci komórki dla wiersza i kolumny - XlsRead(wiersz, kolumna)          
        SqlAddParameterT<string>("a2",XlsRead(cx,2));    
        SqlAddParameterT<string>("a3",XlsRead(cx,3));      
        SqlAddParameterT<string>("a4",XlsRead(cx,4));      
        SqlAddParameterT<string>("a5",XlsRead(cx,5));      
        SqlAddParameterT<string>("a6",XlsRead(cx,6));      
        SqlAddParameterT<string>("a7",XlsRead(cx,7));      
        SqlAddParameterT<string>("a8",XlsRead(cx,8));      
        SqlAddParameterT<string>("a9",XlsRead(cx,9));      
        SqlAddParameterT<string>("a10",XlsRead(cx,10));      
        SqlOpenQuery(0);
        KOM=ReadSelect(0);  
        // Each row runs as its own query; a row the function rejects only shows its message, and
        // the loop goes on with the next row.
        if (!IsEmpty(KOM[0])) {
          ShowM(KOM[0],"Księgowość",0,0);
        }
      } 
      // Refreshes the entries grid and counters once, after all rows are processed.
      GridRefresh("KR01DEK");
      RefreshCounters();
   }

  }
}
