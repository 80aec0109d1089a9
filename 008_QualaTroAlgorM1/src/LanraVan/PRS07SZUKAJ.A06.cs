/*
 * Builds a filter from the PRS07K toolbar fields and loads the matching kraty.sl_cennik rows into
 * the grid. Each non-empty field adds one condition to wh, and the two part fields are first
 * turned into id lists by a lookup in mg_slin. The base condition keeps rows with id_kontr_perso
 * set, no id_ks_waluta, and magazyn false or null.
 */
using System;
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
    public partial class PRS07SZUKAJ : AlgorBase
    {
        public void A06()
        {
            rodz=GetToolStripValue("PRS07K", "PRS07K_arodzaj");
			dl=GetToolStripValue("PRS07K", "PRS07K_adlugosc");
			szer=GetToolStripValue("PRS07K", "PRS07K_aszerokosc");
			oczx=GetToolStripValue("PRS07K", "PRS07K_aoczkox");
			oczy=GetToolStripValue("PRS07K", "PRS07K_aoczkoy");
			laczacy=GetToolStripValue("PRS07K", "PRS07K_alaczacy");
			nosny=GetToolStripValue("PRS07K", "PRS07K_anosny");


			wh="id_kontr_perso is not null and id_ks_waluta is null and coalesce(magazyn,false) = false";
			// Doubling single quotes keeps the typed text inside the SQL string literal, with '0'
			// passed to valid_integer as the second argument.
			if (Length(oczy) > 0) wh=wh+" and oczkoy = valid_integer('"+ToString(oczy).Replace("'", "''")+"','0')";
			if (Length(oczx) > 0) wh=wh+" and oczkox = valid_integer('"+ToString(oczx).Replace("'", "''")+"','0')";
			if (Length(szer) > 0) wh=wh+" and szerokosc = valid_numeric('"+ToString(szer).Replace("'", "''")+"','0')";
			if (Length(dl) > 0) wh=wh+" and dlugosc =   valid_numeric('"+ToString(dl).Replace("'", "''")+"','0')";
			// Kind is matched as a case-insensitive regex, with a stored SW read as ST, so typing
			// ST also finds SW rows.
			if (Length(rodz) > 0) wh=wh+" and case when rodzaj='SW' then 'ST' else rodzaj end  ~* upper('"+rodz.ToString().Replace("'", "''")+"')";
			if (Length(laczacy) > 0)
			{
				// Collects the ids of group PL rows whose indek matches the typed pattern, with a
				// fallback of '0' so the IN list is never empty.
				s_l = "SELECT coalesce(comma_concat(slin.id::text),'0')\r\n            \t\t\t    FROM mg_slin slin\r\n            \t\t\t    LEFT JOIN mg_grupy g ON g.id=slin.id_mg_grupy\r\n            \t\t\t    WHERE slin.indek ~ (:_laczacy) AND g.kods='PL'";
				SqlSetCommand(s_l);
				SqlAddParameter("_laczacy", laczacy);
				SqlOpenQuery();
				L = ReadSelect();
				// The first column of the read row is spliced unquoted into IN (...).
				if (IsSelect) wh=wh+" and id_mg_slin_laczacy in ("+L[0]+")";
			}	
			if (Length(nosny) > 0)
			{
				s_l = "SELECT coalesce(comma_concat(slin.id::text),'0')\r\n            \t\t\t     FROM mg_slin slin\r\n            \t\t\t\tLEFT JOIN mg_grupy g ON g.id=slin.id_mg_grupy\r\n            \t\t\t     WHERE slin.indek ~ (:_nosny) AND g.kods='PN'";
				SqlSetCommand(s_l);
				SqlAddParameter("_nosny", nosny);
				SqlOpenQuery();
				N = ReadSelect();
				if (IsSelect) wh=wh+" and id_mg_slin_nosny in ("+N[0]+")";
			}	
			// Returns all columns plus id_kontr_perso again under the alias f_id_kontr_perso.
			sel="*,id_kontr_perso as f_id_kontr_perso";
			ord = "rodzaj, oczkox, oczkoy, coalesce(dlugosc,0), coalesce(szerokosc,0), (select indek from mg_slin where id = id_mg_slin_nosny), (select indek from mg_slin where id = id_mg_slin_nosny),(select indek from mg_slin where id = id_mg_slin_laczacy)";
			GridSelect(sel, "kraty.sl_cennik", wh, "", "", "", ord);
	        
        }
    }

}
