/*
 * Reacts to a change of the nr_dowodu field by copying values from the KSKR04R panel into the
 * form. For firm WPK it copies the panel's linked ids and account. For other firms it acts only
 * when the number really changed: it fills an empty amount from the panel, and for ODG it fills
 * sub1 to sub8 from a database function.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc {
  public partial class KR05RAP : AlgorBase {
    public void A17() {
      if(this.KropkiField == "nr_dowodu") {
        if(this.idfirm == "WPK") {
          T1 = ReadFieldPanel(new string[] { "KSKR04R", "id_ks_velsavik", "id_ks_faz", "konto", "id_mg_sprzedaz", "id_ks_rozrachunki" });
          // T1 holds one value per requested name after the panel name, so T1[0] is
          // id_ks_velsavik.
          SaveField("id_ks_velsavik0", T1[0], "id_ks_faz0", T1[1], "konto", T1[2], "id_mg_sprzedaz0", T1[3], "id_ks_rozrachunki0", T1[4]);
          return;
        } else {
          TT = ReadFieldPanel(new string[] { "KSKR04R", "konto" });
          TOld = ReadFieldOld(new string[] {"nr_dowodu"});
          TNew = ReadField(new string[] { "nr_dowodu", "kwota", "id_ks_bank", "rok_kal", "mc_kal", "dz_op", "id_ks_waluta", "kwotaw" });
          // Re-entering the same number leaves the amounts untouched.
          if(!Equals(TOld[0], TNew[0])) {
            ROZ = ReadFieldPanel(new string[] { "KSKR04R", "id_ks_faz", "kwota", "kwotaw" });
            if(!IsEmpty(ROZ[1])) {
              // With no currency (TNew[6]) the panel amount goes to kwota, otherwise to kwotaw; a
              // non-zero amount already on the form is kept.
              if(IsEmpty(TNew[6])) {
                if(Coalesce(TNew[1], 0) == 0m && ROZ[1] != 0m) { SaveField("kwota", ROZ[1]); }
              } else {
                if(Coalesce(TNew[7], 0) == 0m && ROZ[2] != 0m) { SaveField("kwotaw", ROZ[2]); }
              }
              if(idfirm == "ODG" && !IsEmpty(ROZ[0])) {
                dynamic[] Tabl = base.Tabl(new object[] { "sub1","sub2","sub3","sub4","sub5","sub6","sub7","sub8" });
                s1 = @" select * from ks_bank_rzgw_suby_one(:_id_ks_faz::bigint, :_id_ks_bank::bigint)
                                    x( sub1 text,sub2 text,sub3 text,sub4 text,sub5 text,sub6 text,sub7 text,sub8 text,kwota numeric,il_rec smallint) ";
                SqlSetCommand(s1);
                SqlAddParameterT<long>("_id_ks_faz", ROZ[0]);
                SqlAddParameterT<long>("_id_ks_bank", TNew[2]);
                SqlOpenQuery(1, null);
                dynamic T3;
                while(SqlRead(1, out T3)) {
                  // Column 9 is il_rec; exactly one record fills the sub fields.
                  if(T3[9] == 1) {
                    for(int i = 0; i <= 7; i++) {
                      // Tabl[i] names the target field, so i = 0 writes sub1; empty values are
                      // skipped.
                      if(Coalesce(T3[i], "") != "") {
                        SaveField(Tabl[i], T3[i]);
                        my_sub = ":" + Tabl[i];
                        RunAlgor("COMBOSUB", 2);
                      }
                    }
                  }
                  // With several records, only the id_ks_faz is stored in the view.
                  if(T3[9] > 1) { SaveView(":ROZ_ID_KS_FAZ_MULTI", ROZ[0]); }
                }
              }
              if (idfirm == "KRA" || idfirm == "DEM") {
                ROZ = ReadFieldPanel(new string[] {"KSKR04R","id_ks_faz","kwota","konto"});
              }
            }
          }
        }
      }
    }
  }
}
