/*
 * Configures the MR01SPEC grid from the master record's warehouse, operation type (opera),
 * document and currency. Queries against the warehouse, the document and the document-warehouse
 * combo then decide which columns and buttons are shown, enabled or relabelled. A01 calls A03
 * first, then stores the warehouse ids into view variables. It may also rebuild the id_mg_kpr
 * combo once per session user when a recent refresh_panel entry exists. TM, TC, TCM and TGr hold
 * the query rows that later branches read, so each query must run before the checks that use it.
 */
using QualaTro.Algor;
using Algor = QualaTro.Algor;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.M1.NorvoMex
{
public partial class MR01SPEC:AlgorBase
{
  public void A01()
  {
    A03();
    Tid_mg_magazyny = ReadFieldMaster("id_mg_magazyny", "opera");
    SqlSetCommand(" SELECT coalesce(b_kmg3,false), coalesce(mg_jmiar_przel,false), id_mg_aslin FROM mg_magazyny WHERE id = :id_m ");
    SqlAddParameterT<long>("id_m", Tid_mg_magazyny[0]);
    SqlOpenQuery();
    TM = ReadSelect();
    Tid_mg_aslin = Tabl(TM[2]);
    SaveView(":SR01VELSAVIK.id_mg_aslin", Tid_mg_aslin[0]);
    SaveView(":id_mg_magazyny", Tid_mg_magazyny[0]);
    // When opera is "1" or "U", the kpr combo refresh below is skipped.
    if(Tid_mg_magazyny[1] != "1" && Tid_mg_magazyny[1] != "U")
    {
 // Finds a MR01SPEC refresh entry stamped less than a day ago whose cb_refresher does not yet
 // contain this session user's marker. A row means this user has not yet picked up that refresh.
 SqlSetCommand(
" select panel_name from iksys.refresh_panel " +
"  where coalesce(cb_refresher, '') !~('MR01SPEC_' || session_user) and "+
"  panel_name = 'MR01SPEC' and EXTRACT(DAY FROM now() - time_stamp) < 1 "+
" limit 1");
 SqlOpenQuery();
 ReadSelect();
 if(IsSelect)
   {
      sel = (" select id as v, indek as k from mg.kpr_cbox("+ToString(rok,null)+"::smallint, "+ToString(mc,null)+" :: smallint, "+ToString(Tid_mg_magazyny[0])+
      " :: bigint,"+ToString(ksiegi)+" :: smallint) x (id BIGINT, magazyn CHARACTER VARYING, nazwa TEXT, jmiar CHARACTER VARYING, st_vat CHARACTER VARYING, stan NUMERIC, cena0 NUMERIC, nr_seryjny CHARACTER VARYING, d_waznosci DATE, ilosc NUMERIC, id_mg_magazyny BIGINT, id_mg_slin BIGINT, cena3 NUMERIC, id_kontr_perso BIGINT, id_mg_jmiar BIGINT, nazwa2 CHARACTER VARYING, id_mg_grupy BIGINT, data DATE, typdo CHARACTER VARYING, numer INTEGER, indek CHARACTER VARYING) order by k,coalesce(d_waznosci,'1900-01-01'::date)  ");
     GridSetComboSelect("id_mg_kpr",sel);
     // Appends 'MR01SPEC_<user>,' to cb_refresher, so the query above returns no row for this user
     // afterwards and the combo is not rebuilt again for the same entry.
     sel="\r\n                            UPDATE iksys.refresh_panel SET cb_refresher = coalesce(cb_refresher, '') || 'MR01SPEC_' || session_user || ','\r\n                         WHERE coalesce(cb_refresher,'') !~  ('MR01SPEC_'||session_user) \r\n                         AND EXTRACT(DAY FROM now()- time_stamp ) <1 \r\n                        AND panel_name='MR01SPEC'\r\n                    ";
     SqlSetCommand(sel);
        SqlOpenDml();
    } 
    }
     RunAlgor("COMBOSUB", 16);
 TGr = ReadFieldMaster2("opera","id_mg_dowody","id_mg_zam_wlasne","id_mg_magazyny","id_ks_waluta");
    // Coalesce turns a null currency id into 0, and with no currency the foreign-currency price
    // column cena0w stays hidden.
    if(Coalesce(TGr[4], 0)==0)
    {
      HideColumn("cena0w", true);
    }
    else
    {
      HideColumn("cena0w", false);
    }
 
     // For opera "2" and "8", positions are chosen through id_mg_kpr instead of id_mg_slin, cena0
     // is locked, and the cena1 columns and cena_zc are hidden. Opera "7" does the same but shows
     // cena_zc labelled "Nowa cena".
     if(TGr[0]=="2" || TGr[0]=="8")
 {
   HideColumn("id_mg_slin", true);
   HideColumn("id_mg_kpr", false);
     EnableColumn("cena0",false);
     HideColumn("cena1", true);
     HideColumn("cena1w", true);
     HideColumn("cena_zc", true);
     ReloadComboData("MR01SPEC","id_mg_kpr");
 }
        else if(TGr[0]=="7")
        {
          HideColumn("id_mg_slin", true);
          HideColumn("id_mg_kpr", false);
          EnableColumn("cena0",false);
          HideColumn("cena1", true);
          HideColumn("cena1w", true);
          HideColumn("cena_zc", false);
          TextColumn("cena_zc","Nowa cena");
             ReloadComboData("MR01SPEC","id_mg_kpr");
        }
        else
        {
          HideColumn("id_mg_slin", false);
          HideColumn("id_mg_kpr", true);
          EnableColumn("cena0",true);
             ReloadComboData("MR01SPEC","id_mg_slin");
          HideColumn("cena1", false);
          HideColumn("cena1w", false);
          HideColumn("cena_zc", false);
        }

   // The three buttons are visible only for opera "1".
   if(TGr[0] != "1")
   {
      HideButton("BMR01SPECCEN", true);
      HideButton("BMR01SPECKK", true);
      HideButton("BMR01SPECCOPYA", true);
    }
    else
    {
      HideButton("BMR01SPECCEN", false);
      HideButton("BMR01SPECKK", false);
      HideButton("BMR01SPECCOPYA", false);
    }
      SqlSetCommand(" SELECT coalesce(b_cena3,false), coalesce(alg_pozycji,'00') FROM mg_dowody WHERE id = :id_d ");
      SqlAddParameterT<long>("id_d", TGr[1]);
      SqlOpenQuery();
      TC = ReadSelect();
      // TM[1] is the warehouse flag mg_jmiar_przel, which shows the unit-conversion columns.
      if(TM[1])
      {
        HideColumn("id_mg_przeliczniki", false);
        HideColumn("ilosc_przel", false);
      }
      else
      {
        HideColumn("id_mg_przeliczniki", true);
        HideColumn("ilosc_przel", true);
      }
      // TC[0] is the document's b_cena3 flag. When the warehouse flag b_kmg3 (TM[0]) is also set,
      // cena3 is editable except for opera "2". Without b_kmg3, cena3 is only shown and its
      // editability is left as it was.
      if(TC[0])
      {
        HideColumn("cena3", false);
 if(TM[0])
 {
     if(TGr[0]=="2")
   {
    ReadOnlyColumn("cena3", true);
      EnableColumn("cena3", false);
   }
   else
   {
    ReadOnlyColumn("cena3", false);
      EnableColumn("cena3", true);
   }
 }
      }
      else
      {
        HideColumn("cena3", true);
      }
      // alg_pozycji falls back to '00', so konto is shown only when the value is exactly "1".
      if(TC[1]=="1")
      {
        HideColumn("konto", false);
      }
      else
      {
        HideColumn("konto", true);
      }
      
 SqlSetCommand(" SELECT coalesce(b_kod_kreskowy,false), coalesce(b_cena1,false) FROM mg_dowody_combo WHERE id_mg_dowody = :id_d and id_mg_magazyny = :id_m ");
 SqlAddParameterT<long>("id_d", TGr[1]);
 SqlAddParameterT<long>("id_m", TGr[3]);
 SqlOpenQuery();
 TCM = ReadSelect();
 if(TCM[0])
      {
        HideColumn("kod_kreskowy", false);
      }
      else
      {
        HideColumn("kod_kreskowy", true);
      }
      
    
      // TGr[2] is the master's own-order id. When it is 0, the order-line column is hidden;
      // otherwise its combo lists only that order's lines, returning the order id under the alias
      // |MR01.id_mg_zam_wlasne.
      if(TGr[2] == 0)
      {
        HideColumn("id_mg_zam_wlasne_poz", true);
      }
      else
      {
        HideColumn("id_mg_zam_wlasne_poz", false);
        sel = ("select id as v, lporz as k, id_mg_zam_wlasne as "+'"'+"|MR01.id_mg_zam_wlasne"+'"'+" from mg_zam_wlasne_poz where id_mg_zam_wlasne="+ToString(TGr[2]));
        GridSetComboSelect("id_mg_zam_wlasne_poz",sel);
      }
 
     // For opera "2", cena1 was hidden above. This re-shows it as "Cena sprzedaży" with a decimal
     // format when the document-warehouse combo sets b_cena1.
     if(TCM[1] && TGr[0]=="2")
     {
HideColumn("cena1", false);
ObjectText("cena1", "Cena sprzedaży", "decimal",6,4);
     }
  }
}
}
