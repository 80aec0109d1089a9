/*
 * Builds a row filter for the price list grid from the PRS07W tool strip values, then shows the
 * matching rows of kraty.sl_cennik. Each non-empty value adds one condition to the filter. The two
 * lookup values are first turned into comma-separated mg_slin id lists by parameterized queries.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan {
public partial class PRS07SZUKAJ:AlgorBase {

	public void A07() {
		rodz=GetToolStripValue("PRS07W", "PRS07W_arodzaj");
		dl=GetToolStripValue("PRS07W", "PRS07W_adlugosc");
		szer=GetToolStripValue("PRS07W", "PRS07W_aszerokosc");
		oczx=GetToolStripValue("PRS07W", "PRS07W_aoczkox");
		oczy=GetToolStripValue("PRS07W", "PRS07W_aoczkoy");
		laczacy=GetToolStripValue("PRS07W", "PRS07W_alaczacy");
		nosny=GetToolStripValue("PRS07W", "PRS07W_anosny");
		// Base conditions always apply, and each later condition is appended after " and ".
		wh="id_kontr_perso is null and id_ks_waluta is not null and coalesce(magazyn,false) = false";
		if( Length(oczy) > 0) {
			// The value goes into a quoted SQL literal with single quotes doubled, and is passed
			// to valid_integer with '0' as the second argument.
			wh=wh+" and oczkoy = valid_integer('"+ToString(oczy).Replace("'", "''")+"','0')";
		}
		if( Length(oczx) > 0) {
			wh=wh+" and oczkox = valid_integer('"+ToString(oczx).Replace("'", "''")+"','0')";
		}
		if( Length(szer) > 0) {
			wh=wh+" and szerokosc = valid_numeric('"+ToString(szer).Replace("'", "''")+"','0')";
		}
		if( Length(dl) > 0) {
			wh=wh+" and dlugosc =   valid_numeric('"+ToString(dl).Replace("'", "''")+"','0')";
		}
		if( Length(rodz) > 0) {
			// Rows with rodzaj 'SW' are compared as 'ST', using a case-insensitive regex match
			// (~*) against the upper-cased input.
			wh=wh+" and case when rodzaj='SW' then 'ST' else rodzaj end  ~* upper('"+rodz.ToString().Replace("'", "''")+"')";
		}
		if( Length(laczacy) > 0) {
			// The input is used as a regex on indek, limited to group kods 'PL'. Coalesce returns
			// '0' when nothing matches, so the IN list is never empty.
			s_l=@"SELECT coalesce(comma_concat(slin.id::text),'0')
            			     FROM mg_slin slin
            				LEFT JOIN mg_grupy g ON g.id=slin.id_mg_grupy
            			     WHERE slin.indek ~ (:_laczacy) AND g.kods='PL'";
			this.SqlSetCommand(s_l);
			this.SqlAddParameter("_laczacy", laczacy);
			this.SqlOpenQuery();
			L=this.ReadSelect();
			// The condition is added only when the read returned a row. L[0] holds the id list.
			if(this.IsSelect) {
				wh=wh+" and id_mg_slin_laczacy in ("+L[0]+")";
			}
		}
		if( Length(nosny) > 0) {
			s_l=@"SELECT coalesce(comma_concat(slin.id::text),'0')  FROM mg_slin slin
            					left join mg_grupy g on g.id=slin.id_mg_grupy where slin.indek ~ (:_nosny) and g.kods='PN'";
			this.SqlSetCommand(s_l);
			this.SqlAddParameter("_nosny", nosny);
			this.SqlOpenQuery();
			N=this.ReadSelect();
			if(this.IsSelect) {
				wh=wh+" and id_mg_slin_nosny in ("+N[0]+")";
			}
		}
		sel="*,id_kontr_perso as f_id_kontr_perso";
		// Null lengths and widths sort as 0.
		ord="rodzaj, oczkox, oczkoy, coalesce(dlugosc,0), coalesce(szerokosc,0), (select indek from mg_slin where id = id_mg_slin_nosny), (select indek from mg_slin where id = id_mg_slin_nosny),(select indek from mg_slin where id = id_mg_slin_laczacy)";
		this.GridSelect(sel, "kraty.sl_cennik", wh, "", "", "", ord);
	}
}
}
