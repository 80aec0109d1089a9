/*
 * Reads the search fields from the PRS07Z toolbar and builds a WHERE clause for the
 * kraty.sl_cennik price list. Each non-empty field adds one AND condition. The connector and
 * carrier patterns are first resolved through mg_slin lookups into lists of ids. The filtered rows
 * are then shown in the grid, sorted by type, mesh and size.
 */
using System;
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan {
public partial class PRS07SZUKAJ:AlgorBase {

	//wyszukiwanie w cenniku krat
	public void A05()
	{
	  rodz	  = GetToolStripValue("PRS07Z","PRS07Z_arodzaj");
	  dl	  = GetToolStripValue("PRS07Z","PRS07Z_adlugl");
	  szer	  = GetToolStripValue("PRS07Z","PRS07Z_aszerb");
	  oczx	  = GetToolStripValue("PRS07Z","PRS07Z_aoczkox");
	  oczy	  = GetToolStripValue("PRS07Z","PRS07Z_aoczkoy");
	  laczacy = GetToolStripValue("PRS07Z","PRS07Z_alaczacy");
	  nosny   = GetToolStripValue("PRS07Z","PRS07Z_anosny");


          // Base filter: no perso contractor, no currency, and magazyn false or null.
          wh = "id_kontr_perso is null and id_ks_waluta is null and coalesce(magazyn,false) = false";
          // Values go into the SQL as literals, so single quotes are doubled first.
          if (Length(oczy) > 0) wh = "" + wh + " and oczkoy = valid_integer('" + ToString(oczy).Replace("'", "''") + "','0')";
          if (Length(oczx) > 0) wh = "" + wh + " and oczkox = valid_integer('" + ToString(oczx).Replace("'", "''") + "','0')";
          if (Length(szer) > 0) wh = "" + wh + " and szerokosc = valid_numeric('" + ToString(szer).Replace("'", "''") + "','0')";
          if (Length(dl)   > 0) wh = "" + wh + " and dlugosc =   valid_numeric('" + ToString(dl).Replace("'", "''") + "','0')";
          // Case-insensitive regex match, where a rodzaj of SW is compared as ST.
          if (Length(rodz) > 0) wh = "" + wh + " and case when rodzaj='SW' then 'ST' else rodzaj end  ~* upper('" + rodz.ToString().Replace("'", "''") + "')";


          if (Length(laczacy) > 0) {
             // Regex match on indek within group PL returns the matching ids as one comma list; if
             // the aggregate is null, coalesce gives '0'.
             s_l = @" SELECT coalesce(comma_concat(slin.id::text),'0')
            			     FROM mg_slin slin
            				LEFT JOIN mg_grupy g ON g.id=slin.id_mg_grupy
            			      WHERE slin.indek ~ (:_laczacy) AND g.kods='PL'";
             SqlSetCommand(s_l);
             SqlAddParameter("_laczacy",laczacy);
             SqlOpenQuery();
             L = ReadSelect();
             if (IsSelect) {
            	// L[0] is the comma list, which becomes the IN set.
            	wh = wh + " and id_mg_slin_laczacy in (" + L[0] + ")";
             }
          }

          if (Length(nosny) > 0) {
      	    // Same lookup as for the connector, but within group PN for the carrier.
      	    s_l = @"SELECT coalesce(comma_concat(slin.id::text),'0')
            			     FROM mg_slin slin
            				LEFT JOIN mg_grupy g ON g.id=slin.id_mg_grupy
            			     WHERE slin.indek ~ (:_nosny) AND g.kods='PN'";
            SqlSetCommand(s_l);
            SqlAddParameter("_nosny",nosny);
            SqlOpenQuery();
            N = ReadSelect();
            if (IsSelect) {
               wh = wh + " and id_mg_slin_nosny in (" + N[0] + ")";
            }
          }


          sel = "*,id_kontr_perso as f_id_kontr_perso";
	      ord = "rodzaj, oczkox, oczkoy, coalesce(dlugosc,0), coalesce(szerokosc,0), (select indek from mg_slin where id = id_mg_slin_nosny), (select indek from mg_slin where id = id_mg_slin_nosny),(select indek from mg_slin where id = id_mg_slin_laczacy)";

	  // Runs the assembled select, filter and order against the price-list table in the grid.
	  GridSelect(sel,"kraty.sl_cennik",wh,"","","",ord);
	}

}
}
