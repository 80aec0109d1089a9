/*
 * Handler methods read and write fields of a purchase invoice record held in ks_faz, query the
 * database and set result to false to turn down an action. A05 stores a status and colour taken
 * from a database function. A06 refuses to edit a record that is both blocked from posting and has
 * a booking date. A09 warns about duplicate document numbers and fills an empty calendar year and
 * month from the receipt date. A19 and A29 set and reset a shared view value.
 */
using System.Linq;
using Microsoft.CSharp.RuntimeBinder;
using System.Linq.Expressions;

namespace QualaTro.Algor.A1.TortaLix
{
  public class SEZR01 : AlgorBase
  {
    //save
    public void A05()
    {  
      // The single array from se_status is split into its first two elements; each is saved only
      // when it is non-empty.
      SqlSetCommand(" select a[1],a[2] from (select iksys.se_status() a ) x ",0);
      SqlOpenQuery(0,null);
      STA = ReadSelect(0);
      if ( !IsEmpty(STA[0]))
        SaveField("status_potw",STA[0]);
      if ( !IsEmpty(STA[1]))
        SaveField("icolor",STA[1]);
    }

    //prepare   "koryguj zarejestrowana"
    public void A06()
    {  
      T = ReadField("id");    //id
      // coalesce turns a null bloka_dekr into false, so only an explicit true together with a set
      // d_ksieg shows the message and sets result to false.
      SqlSetCommand(" select coalesce(bloka_dekr,false),d_ksieg from ks_faz where id=:_id::int8 ");
      SqlAddParameter("_id",T[0]);
      SqlOpenQuery(0,null);
      FAZ = ReadSelect(0);
      if ( !IsEmpty(FAZ[1]) )
      {
        if ( FAZ[0]==true )
        {
          ShowM("Dekretowanych faktur nie można poprawiać !","Zakup",0);
          result = false;
        }
      }
    }

    //postprepare
    public void A09()
    {  
      KF = ReadField2("nr_dowodu","id_kontr_perso","id");    // nr dowodu
      if ( !IsEmpty(KF[0]))
      {
        if ( !IsEmpty(KF[1]))
        {
          // id<>:_id excludes the record being saved, so an invoice never matches itself.
          s1 = " select lp_fak,\r\n                                   rok_fak \r\n                            from ks_faz\r\n            \t\t\t\twhere id_kontr_perso=:_id_kontr_perso and nr_dowodu=:_nr_dowodu and id<>:_id";
          SqlSetCommand(s1);
          SqlAddParameter("_nr_dowodu",KF[0]);
          SqlAddParameter("_id_kontr_perso",KF[1]);
          SqlAddParameter("_id",KF[2]);
          SqlOpenQuery(1,null);
          dynamic aa;
          // Each earlier match prompts once; any answer other than 6 sets result to false, and a
          // later answer of 6 does not restore it.
          while (SqlRead(1, out aa))
          {
            k = ShowM("Faktura była już zarejestrowana pod numerem " + aa[0] + " w roku " + aa[1] + " r. Zapisać ?","Zakup",4,1);
            if ( !(k==6) ) result = false;
          }
        }
      }
      DN = ReadField2("rok_kal","mc_kal","id","kwotaw","k_vatw","kurs","id_ks_waluta","id_ks_rejestry","data_kurs","nr_tabeli","kwota_zal","wariant","d_wplywu");
      // A zero year or month is filled from d_wplywu (DN[12]); for example, a receipt date in
      // March gives mc_kal 3.
      if ( DN[0]==0 )
      {
        SqlSetCommand("SELECT extract(YEAR from :_d_wplywu::date)::int2",0);
        SqlAddParameter("_d_wplywu",DN[12]);
        SqlOpenQuery(0,null);
        TY = ReadSelect(0);
        DN[0] = TY[0];
        SaveField("rok_kal",DN[0]);
      }
      if ( DN[1]==0 )
      {
        SqlSetCommand("SELECT extract(month from :_d_wplywu::date)::int2",0);
        SqlAddParameter("_d_wplywu",DN[12]);
        SqlOpenQuery(0,null);
        TM = ReadSelect(0);
        DN[1] = TM[0];
        SaveField("mc_kal",DN[1]);
      }
    }

    public void A19()
    {  
      Gr = ReadField("id");    //id
      // A29 resets this view value to 0.
      SaveView(":KS_FAZ_ID",Gr[0]);
    }

    public void A29()
    {  
      SaveView(":KS_FAZ_ID",0);
    }
  }
}
