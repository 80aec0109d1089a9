/*
 * Reads search values from the PRS07M toolbar, turns each non-empty one into a condition on
 * kraty.sl_cennik rows, and loads the matching rows into the grid.
 */
namespace QualaTro.Algor.M1.LanraVan
{
    using System;
    using QualaTro.Algor;

public partial class PRS07SZUKAJ : AlgorBase
{
    public void A09()
    {
        rodz = GetToolStripValue("PRS07M", "PRS07M_arodzaj");
        dl = GetToolStripValue("PRS07M", "PRS07M_adlugl");
        szer = GetToolStripValue("PRS07M", "PRS07M_aszerb");
        oczx = GetToolStripValue("PRS07M", "PRS07M_aoczkox");
        oczy = GetToolStripValue("PRS07M", "PRS07M_aoczkoy");
        laczacy = GetToolStripValue("PRS07M", "PRS07M_alaczacy");
        nosny = GetToolStripValue("PRS07M", "PRS07M_anosny");
        // Base filter for rows with no kontr_perso or currency link and the magazyn flag set; each
        // later condition is appended with "and", with single quotes doubled.
        wh = "id_kontr_perso is null and id_ks_waluta is null and coalesce(magazyn,false) = true";
        if (Convert.ToString(oczy).Length > 0)
            wh += " and oczkoy = valid_integer('" + oczy.ToString().Replace("'", "''") + "','0')";
        if (Convert.ToString(oczx).Length > 0)
            wh += " and oczkox = valid_integer('" + oczx.ToString().Replace("'", "''") + "','0')";
        if (szer.Length > 0)
            wh += " and szerokosc = valid_numeric('" + szer.ToString().Replace("'", "''") + "','0')";
        if (dl.Length > 0)
            wh += " and dlugosc =   valid_numeric('" + dl.ToString().Replace("'", "''") + "','0')";
        // Rows of kind SW compare as ST, matched case-insensitively as a regex against the
        // uppercased entry.
        if (rodz.Length > 0)
            wh += " and case when rodzaj='SW' then 'ST' else rodzaj end  ~* upper('" + rodz.ToString().Replace("'", "''") + "')";
        if (laczacy.Length > 0)
        {
            // Collects ids of mg_slin rows in group PL whose indek matches the entry as a regex;
            // coalesce yields '0' when none match, so the IN list below is not empty.
            s_l = @"SELECT coalesce(comma_concat(slin.id::text),'0')
            			     FROM mg_slin slin
            				LEFT JOIN mg_grupy g ON g.id=slin.id_mg_grupy
            				WHERE slin.indek ~ (:_laczacy) AND g.kods='PL'";
            SqlSetCommand(s_l);
            SqlAddParameter("_laczacy", laczacy);
            SqlOpenQuery();
            L = (object[])ReadSelect();
            if (IsSelect)
                wh += " and id_mg_slin_laczacy in (" + L[0] + ")";
        }
        if (nosny.Length > 0)
        {
            // Same lookup for group PN, filtering the nosny link.
            s_l = @"SELECT coalesce(comma_concat(slin.id::text),'0')
            				FROM mg_slin slin
            				LEFT JOIN mg_grupy g ON g.id=slin.id_mg_grupy
            				WHERE slin.indek ~ (:_nosny) AND g.kods='PN'";
            SqlSetCommand(s_l);
            SqlAddParameter("_nosny", nosny);
            SqlOpenQuery();
            N = (object[])ReadSelect();
            if (IsSelect)
                wh += " and id_mg_slin_nosny in (" + N[0] + ")";
        }
        sel = "*,id_kontr_perso as f_id_kontr_perso";
        // Sorts by rodzaj and dimensions, with missing lengths and widths as 0, then by linked
        // indek values.
        ord = "rodzaj, oczkox, oczkoy, coalesce(dlugosc,0), coalesce(szerokosc,0), (select indek from mg_slin where id = id_mg_slin_nosny), (select indek from mg_slin where id = id_mg_slin_nosny),(select indek from mg_slin where id = id_mg_slin_laczacy)";
        GridSelect(sel, @"kraty.sl_cennik", wh, "", "", "", ord);
    }
    }
}
