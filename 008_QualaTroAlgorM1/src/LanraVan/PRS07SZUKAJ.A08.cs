/*
 * Reads the filter fields of the PRS07KW tool strip, builds a WHERE clause over kraty.sl_cennik
 * from them and loads the matching rows into the grid. Empty fields add no condition, and the two
 * index fields are first turned into lists of mg_slin ids by separate queries.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.LanraVan {
  public partial class PRS07SZUKAJ : AlgorBase {
    public  void       A08() {
      rodz   = GetToolStripValue("PRS07KW", "PRS07KW_arodzaj");
      dl     = GetToolStripValue("PRS07KW", "PRS07KW_adlugosc");
      szer   = GetToolStripValue("PRS07KW", "PRS07KW_aszerokosc");
      oczx   = GetToolStripValue("PRS07KW", "PRS07KW_aoczkox");
      oczy   = GetToolStripValue("PRS07KW", "PRS07KW_aoczkoy");
      laczacy= GetToolStripValue("PRS07KW", "PRS07KW_alaczacy" );
      nosny  = GetToolStripValue("PRS07KW", "PRS07KW_anosny" );

      // This base condition always applies: rows need a contractor and a currency, and a null
      // magazyn counts as false.
      wh="id_kontr_perso is not null and id_ks_waluta is not null and   coalesce(magazyn,false) = false";
      // Single quotes are doubled so the typed text stays inside one SQL string literal;
      // valid_integer gets '0' as its second argument.
      if(Length(oczy)>0) wh+=" and oczkoy = valid_integer('"+ToString(oczy).Replace("'","''")+"','0')";
      if(Length(oczx)>0) wh+=" and oczkox = valid_integer('"+ToString(oczx).Replace("'","''")+"','0')";
      if(Length(szer)>0) wh+=" and szerokosc = valid_numeric('"+ToString(szer).Replace("'","''")+"','0')";
      if(Length(dl)>0) wh+=" and dlugosc =   valid_numeric('"+ToString(dl).Replace("'","''")+"','0')";
      // This is a case-insensitive regex match in which rodzaj 'SW' is compared as 'ST', so typing
      // ST matches both kinds.
      if(Length(rodz)>0) wh+=" and case when rodzaj='SW' then 'ST' else rodzaj end  ~* upper('"+rodz.Replace("'","''")+"')";

        if(Length(laczacy) > 0){
          // Collects the ids of PL-group items whose indek matches the typed pattern; with no
          // match, coalesce yields '0', giving "in (0)".
          s_l=@"SELECT coalesce(comma_concat(slin.id::text),'0')  FROM mg_slin slin
            					left join mg_grupy g on g.id=slin.id_mg_grupy where slin.indek ~ (:_laczacy) and g.kods='PL'";
          SqlSetCommand(s_l);
          SqlAddParameter("_laczacy",laczacy);
          SqlOpenQuery();
          L=(object[])ReadSelect();
          if(IsSelect) wh+=" and id_mg_slin_laczacy in ("+L[0]+")";
        }

      if(Length(nosny) > 0){
          // The same lookup, limited to group PN.
          s_l=@"SELECT coalesce(comma_concat(slin.id::text),'0')  FROM mg_slin slin
            					left join mg_grupy g on g.id=slin.id_mg_grupy where slin.indek ~ (:_nosny) and g.kods='PN'";
          SqlSetCommand(s_l);
          SqlAddParameter("_nosny",nosny);
          SqlOpenQuery();
          N=(object[])ReadSelect();
          if(IsSelect) wh+=" and id_mg_slin_nosny in ("+N[0]+")";
      }

      // Returns every column plus id_kontr_perso again under the alias f_id_kontr_perso.
      sel=@"*,id_kontr_perso as f_id_kontr_perso";
      ord="rodzaj, oczkox, oczkoy, coalesce(dlugosc,0), coalesce(szerokosc,0), "
          + "(select indek from mg_slin where id = id_mg_slin_nosny), "
          + "(select indek from mg_slin where id = id_mg_slin_nosny),"
          + "(select indek from mg_slin where id = id_mg_slin_laczacy)";

      GridSelect(sel,"kraty.sl_cennik",wh,"","","",ord);
    }
  }
}
