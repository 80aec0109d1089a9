/*
 * Form hooks for a correspondence journal grid: a startup step hides controls for one company and
 * reports how many entries still carry colour 12, the row step clears that colour and draws a scan
 * count, and the before-add, before-edit and before-delete steps set result to false to veto the
 * action. Each step reads the selected journal id from the SED01 tool strip and looks up the
 * user's operation code in se_uprawnienia for that journal. Colour 12 links the steps: A13 counts
 * rows with it, and A03 clears it on the shown row when the code is "E".
 */
namespace QualaTro.Algor.A1.TortaLix
 {
  public class SED01 : AlgorBase
   {
    // APP.A00 Algorytm Start Konfiguracji
    public void A00()
    {
     
     // W innych firmach ukrywam 
     if (idfirm=="ZWS")
      {
       // Runs only when idfirm equals "ZWS"; every other company keeps the SED01S tab and these
       // buttons.
       HideTabs("SED01S",true);
       HideButton("BSED01P",true);
       HideButton("BSED01D",true);
       HideButton("BSED01SCAN",true);
      }
     A13(); // komunikat o nowych wiadomościach
    }
    // APP.A01 Algorytm Konfiguracji Formatki
    public void A01()
    {
     // Row configuration only recomputes the colour and the scan marker.
     A03(); // wylicz kolor    
    }
    // APP.A03 Wylicz Kolor
    public void A03()
    {     
     T=ReadField("id","icolor");
     _id=GetToolStripValue("SED01","SED01_id_se_dziennik");
     
     // Matches the user or the '.' row and keeps the single row that sorts first in descending
     // osoba order.
     SqlSetCommand(@" SELECT coalesce(operacja,'') FROM se_uprawnienia WHERE id_se_dziennik=:_id::int8 AND (osoba=:osoba  or osoba='.') ORDER BY osoba desc limit 1");
     SqlAddParameterT<long>("_id",_id);
     SqlOpenQuery();
     S=ReadSelect();
      // With no permission row, S[0] is empty, so the colour reset below is skipped.
      if (!IsSelect) {S=Tabl("");}
      
     if (S[0]=="E")
       {
        if (!IsEmpty(T[1]))
         {
          // Clears colour 12 only for users whose code is "E", then refreshes that row so the next
          // A13 count drops by one.
          if (T[1]==12)
           { // Jeżeli icolor=12 to trzeba wyzerować (to jest oznaka po akceptacji dekretu bo odśwież potem kolor)
            SqlSetCommand(@" UPDATE se_dziennik_poz SET icolor=null WHERE id=:_id AND icolor=12 ");
            SqlAddParameterT<long>("_id",T[0]);
            SqlOpenQuery();
            GridRefresh("SED01",T[0]);
           }
         }
       }
     
     //*******************************
     // Dodaj zakolorowanie skanu
     //
      if (!IsEmpty(T[0]))
       {
        font=Tabl("Courier New", 12, 0);
        // Blue as "R;G;B".
        color="0;0;128";
        SqlSetCommand(@" SELECT count(*) FROM ks_faz_scan WHERE id_se_dziennik_poz=:_id ");
        SqlAddParameterT<long>("_id",T[0]);
        SqlOpenQuery();
        SCAN=ReadSelect();
         // Both branches draw at the same fixed points; the blank strings overwrite a count left
         // by a previously shown row.
         if (SCAN[0]>0) { DrawString(ToString(SCAN[0]),"font",color,990,137); DrawString("▒","font",color,1000,134); } else 
         { DrawString("   ","font",color,990,137); DrawString("   ","font",color,1000,134); }
       }
     //**********************************
     //Aktualizuj
     
     RefreshPcBox();
     // *****
    }
    
    // APP.A04 Algorytm Przed Dodaniem
    public void A04()
    {
     _id=GetToolStripValue("SED01","SED01_id_se_dziennik");
     _rodzaj=GetToolStripValue("SED01","SED01_rodzaj");

     // "0" from the tool strip means no journal is selected, so adding is refused before any
     // permission lookup.
     if (_id=="0")
      {
       result=false;
       ShowM("Brak zdefiniowanego dziennika podawczego","Komunikat",0,2);
      } else
      {
       if (_rodzaj=="Z")
        {
         result=false;
         ShowM("W rejestrze 'Wysłane' nie można dodawać rekordów","Komunikat",0,2);
        } else
        {
        // Code "P" blocks adding; no row or any other code leaves result untouched.
        SqlSetCommand(@" SELECT operacja FROM se_uprawnienia WHERE id_se_dziennik=:_id::int8 AND (osoba=:osoba or osoba='.') ORDER BY osoba desc LIMIT 1");
        SqlAddParameterT<long>("_id",_id);
        SqlOpenQuery();
        S=ReadSelect();
         if (S[0]=="P")
          {
           ShowM("Edycja zablokowana w uprawnieniach","Komunikat",0,2);
           result=false;
          }
        }
      }
    }
 
    // APP.A06 Algorytm Przed Poprawianiem
    public void A06()
    {
     _id=GetToolStripValue("SED01","SED01_id_se_dziennik");
     _rodzaj=GetToolStripValue("SED01","SED01_rodzaj");

     // Unlike A04 there is no check for journal id "0" here.
     if (_rodzaj=="Z")
        {
         result=false;
         ShowM("W rejestrze 'Wysłane' nie można poprawiać rekordów","Komunikat",0,2);
        } else
        {
        SqlSetCommand(@" SELECT operacja FROM se_uprawnienia WHERE id_se_dziennik=:_id::int8 AND (osoba=:osoba  or osoba='.') ORDER BY osoba desc LIMIT 1 ");
        SqlAddParameterT<long>("_id",_id);
        SqlOpenQuery();
        S=ReadSelect();
         if (S[0]=="P")
          {
           ShowM("Edycja zablokowana w uprawnieniach","Komunikat",0,2);
           result=false;
          }
        }
    }

    // APP.A09 Algorytm Po Akceptacji Dekretu
    public void A09()
    {
     // przenies temat tematu do opisu ks_faz.opis
     if (IdFirm()=="KEF" || IdFirm()=="KEZ" ) //Nie blokujemy faktur w innych firmach niech sobie coś wyślą
      {
       T=ReadField("tresc","id_ks_faz");

       // Keeps the current opis when tresc is null, stores at most 100 characters, and skips
       // entries whose bloka_dekr is true.
       SqlSetCommand(@"update ks_faz set opis=coalesce(substring(:_opis for 100),opis) where id=:_id and bloka_dekr=false");
       SqlAddParameterT<long>("_id",T[1]);
       SqlAddParameterT<string>("_opis",T[0]);
       SqlOpenQuery();
       SqlOpenDml();
      }
     
    }
    
    // APP.A10 Algorytm Przed Usuwaniem Z Siatki
    public void A10()
    {
     T=ReadField("id");
     // Refreshes the SEKOBIEG grid at the current row's id.
     GridRefresh("SEKOBIEG",T[0]);
    }
    
    // APP.A11 Algorytm Przed Usuwaniem
    public void A11()
    // Sprawdza czy rekord pochodzi z definicji 'wysłanych' lub 'przysłanych'
    {
      _id=GetToolStripValue("SED01","SED01_id_se_dziennik");
      _rodzaj=GetToolStripValue("SED01","SED01_rodzaj");
      // Index 0 marks an incoming link and index 1 an outgoing link; the checks below use these
      // indexes.
      TPoz=ReadField("id_se_korespondencja_poz","id_se_dziennik_poz");
       
      sel=@"SELECT u.operacja, 
                           coalesce(d.del_wyslane,false), 
                           coalesce(d.del_przyslane,false)
            		FROM se_uprawnienia u
            		JOIN se_dziennik d ON d.id = u.id_se_dziennik
            		WHERE u.id_se_dziennik=:_id::int8 AND (u.osoba=:osoba or u.osoba='.')
            		ORDER BY u.osoba DESC LIMIT 1
            		";
            		
      SqlSetCommand(sel);
      SqlAddParameterT<long>("_id",_id);
      SqlOpenQuery();
      S=ReadSelect();
      // With no permission row, both delete flags default to false, so any linked entry in a "Z"
      // or "P" journal cannot be deleted.
      if(!IsSelect) {S=Tabl("",false,false);}

      // The three checks are independent, so one delete can show several messages; any one of them
      // vetoes it.
      if (S[0]=="P") {ShowM("Edycja zablokowana w uprawnieniach !","Komunikat",0,2); result=false;}
    
      // In a "Z" journal, deleting an entry with a journal entry link needs del_wyslane set on the
      // journal.
      if (_rodzaj=="Z" && !IsEmpty(TPoz[1]) && !S[1]) { ShowM("Kasowanie pozycji wysłanych zablokowane w ustawieniach dziennika !","Komunikat",0,2); result=false; }
      
      // In a "P" journal, deleting an entry with a correspondence link needs del_przyslane.
      if (_rodzaj=="P" && !IsEmpty(TPoz[0]) && !S[2]) { ShowM("Kasowanie pozycji przysłanych zablokowane w ustawieniach dziennika !","Komunikat",0,2); result=false; }
    }
    
    // A13 Komunikat - przeczytaj informację (funkcja na przycisk i w formatce)
    public void A13()
    {
     _id=GetToolStripValue("SED01","SED01_id_se_dziennik");
     
     SqlSetCommand(@" SELECT count(*) FROM se_dziennik_poz WHERE id_se_dziennik=:_id::int8 AND icolor=12 ");
     SqlAddParameterT<long>("_id",_id);
     SqlOpenQuery();
     S=ReadSelect();
      if (IsSelect)
       { if (S[0]!=0)
         { if (S[0]==1) { ShowM("Masz "+ToString(S[0])+" nową wiadomość","Komunikat",0); } else
           if (S[0]<5) { ShowM("Masz "+ToString(S[0])+" nowe wiadomości","Komunikat",0); } else
           if (S[0]>4) { ShowM("Masz "+ToString(S[0])+" nowych wiadomości","Komunikat",0); }}
       }
    }
   }
}
