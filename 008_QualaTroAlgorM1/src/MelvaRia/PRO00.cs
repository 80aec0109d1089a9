/*
 * Event handlers for the PRO00 project panel, built on AlgorBase helpers for SQL queries, panel
 * fields and grid layout. A00 sets up the panel: it hides tabs and columns and locks or unlocks
 * the wk columns based on database permission checks. The other handlers check permissions or copy
 * data, and veto an action by setting result to false. A00, A02 and A13 share the open_panel_pro00
 * flag, which decides when A13 refreshes the grid.
 */
using System.Runtime;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Microsoft.CSharp;
namespace QualaTro.Algor.M1.MelvaRia {
public class PRO00 : AlgorBase
{
   /// <summary>
   /// Holds a bool. A00 sets it true at its end, and A02 and A13 set it false, so the first A13
   /// after A00 skips its refresh.
   /// </summary>
   private dynamic open_panel_pro00;
   
   public void A00()
   {
    // Both codes must differ for the five tabs to be hidden, so every other firm loses them.
    if(idfirm != "WELBELOR" && idfirm != "DEM")
    {
     HideTabs("PRO00BO",true);
     HideTabs("PRO00W2",true);
     HideTabs("PRO00W1",true);
     HideTabs("PRO00PR",true);
     HideTabs("PRO00Z",true);
    };
    SqlSetCommand(" SELECT produkcja.uprawnienia('K'::text,null::text) ");
    SqlOpenQuery();
    S=ReadSelect();
    // S[0] is the single value the uprawnienia 'K' check returns; when it is false, the four
    // kwota_zam amount columns are hidden.
    if(!S[0])
    {
     HideColumn("kwota_zam",true);
     HideColumn("sum_kwota_zam",true);
     HideColumn("kwota_zam_wal",true);
     HideColumn("sum_kwota_zam_wal",true);
    };
    open_panel_pro00=true;
    MoveObiectPanel("PRO00","BPRO00KONTR","transport_telefon");
    //zablokowanie na wk dla uprawnien
    SqlSetCommand(" select ( ((select user_name from iksys.users where user_name=current_user) ~ '^jdoe|asmith|bjones') or (select is_service from iksys.users where user_name=current_user) )");
    SqlOpenQuery();
    U=ReadSelect();
    // The query is true when the current user name matches the pattern or the user is flagged
    // is_service; every other user gets the three wk columns explicitly disabled.
    if(U[0])
    {
     EnableColumn("wk_p",true);
     EnableColumn("wk",true);
     EnableColumn("wk_m",true);
    }
    else
    {
     EnableColumn("wk_p",false);
     EnableColumn("wk",false);
     EnableColumn("wk_m",false);
    };
    return;

   }
   public void A02()
   {
    open_panel_pro00=false;
   }
   public void A04()
   {
    rk=GetToolStripValue("PRO00","PRO00_rok_kal");
    // When the year selector reads ".", a message is shown and result is set to false, but
    // execution still goes on to clear idprojekt and run PROJEKTUPRAW with 1.
    if(rk==".")
    {
     ShowM("Przed dodaniem rekordu wybierz rok", "Komunikat", 0, 2);
     result = false;
    };
    idprojekt=NULL;
    RunAlgor("PROJEKTUPRAW",1);
    return;

   }
   public void A06()
   {
    TP=ReadFieldPanel("PRO00","id");
    SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text) ");
    SqlAddParameterT<string>("_id",TP[0]);
    SqlOpenQuery();
    S=ReadSelect();
    // If the 'Z' check fails, the method returns before idprojekt is set.
    if(!S[0])
    {
     ShowM("Projekt zamknięty", "Komunikat", 0, 2);
     result = false;
     return;
    };
    T=ReadFieldPanel("PRO00","id");
    idprojekt=T[0];
    return;

   }
   public void A09()
   {
    // Edit check runs only for WELBELOR and DEM, the same companies that keep the extra tabs in A00.
    if(idfirm == "WELBELOR" || idfirm == "DEM")
    {
     T=ReadField("id");
     SqlSetCommand(" SELECT produkcja.uprawnienia('E'::text,:_id::text) ");
     SqlAddParameterT<string>("_id",T[0]);
     SqlOpenQuery();
     S=ReadSelect();
     if(!S[0])
     {
      DO=ReadFieldOld("nr_projekt","nr_projekt2","data_zlec","zlepr","id_kontr_perso","id_users2","status","nr_zlec_obcy","data_zlecenie_obca","data_zadana","data_wykonania","data_zamkniecia","nr_oferta","nr_oferta2","osoba","id_users3","projekt","projekt_opis","opis","ulica","poczta","miejsce","kraj","transport_osoba","transport_telefon","id_mg_spzap","il_dni_zap","id_ks_waluta","kraj_unia","usluga_towar","wytyczne_faktura");
      DN=ReadField("nr_projekt","nr_projekt2","data_zlec","zlepr","id_kontr_perso","id_users2","status","nr_zlec_obcy","data_zlecenie_obca","data_zadana","data_wykonania","data_zamkniecia","nr_oferta","nr_oferta2","osoba","id_users3","projekt","projekt_opis","opis","ulica","poczta","miejsce","kraj","transport_osoba","transport_telefon","id_mg_spzap","il_dni_zap","id_ks_waluta","kraj_unia","usluga_towar","wytyczne_faktura");
      j=false;
      // Indices 0 to 30 cover all 31 fields read above. If only opis changes, j becomes true at
      // i=18 and stays true, so the edit is refused.
      for( int i=0; i <= 30; i++ )
      {
       j=j || !(Equals(DO[i],DN[i]));
      };
      if(j)
      {
       ShowM("Nie posiadasz uprawnień do zmiany", "Komunikat", 0, 2);
       result = false;
      };
     };
    };
   }
   public void A10()
   {
    PR=ReadField("id");
    PO=ReadFieldOld("priorytet2");
    PN=ReadField("priorytet2");
    // Runs only when priorytet2 changed: the row id is sent as bigint and the new priorytet2 value
    // as the user text, then PRO00U is reloaded.
    if(!Equals(PO[0],PN[0]))
    {
     SqlSetCommand(" SELECT produkcja.projekt_insert_pracownik(:_id_proj::bigint,:_id_users::text) ");
     SqlAddParameterT<long>("_id_proj",PR[0]);
     SqlAddParameterT<string>("_id_users",PN[0]);
     SqlOpenQuery();
     S=ReadSelect();
     GridRefresh("PRO00U");
    };
    return;

   }
   public void A11()
   {
    T=ReadFieldPanel("PRO00","id");
    idprojekt=T[0];
    RunAlgor("PROJEKTUPRAW",0);
    return;

   }
   public void A13()
   {
    // Refreshes only when the Combo value is "CBPRO" and the flag is false; the flag is cleared
    // either way.
    if(open_panel_pro00==false && Combo == "CBPRO")
    {
     GridRefresh("PRO00");
    };
    open_panel_pro00=false;
   }
   public void A17()
   {
    if(KropkiField == "ulica")
    {
     TR=ReadFieldPanel("PRR06KPOZA1","ulica","kod","poczta","miejsce","kraj","transport_osoba","transport_telefon");
     // The seven address fields are copied from PRR06KPOZA1 only when its ulica is filled, so an
     // empty source leaves the current values as they are.
     if(!IsEmpty(TR[0]))
     {
      SaveField("ulica",TR[0],"kod",TR[1],"poczta",TR[2],"miejsce",TR[3],"kraj",TR[4],"transport_osoba",TR[5],"transport_telefon",TR[6]);
     };
    };
   }
   public void A37()
   {
    // Chooses the report and the printer that are used when printing.
    raportDruk="BPRO00DRUNAK";
    drukarkaName="ZEBRA_PROGRAMISCI";
   }
}
}
