/*
 * Fills the grid with rows of v_st_arkusz whose nr_arkusza is null for the toolbar year,
 * optionally narrowed by the search text.
 */
#region using
using System;
#endregion

namespace QualaTro.Algor.S1.StFunkcje
{
    public class TI03_szukaj : AlgorBase
    {
        #region A03 - szukaj arkusza
        public void A03()
        {
            r = GetToolStripValue("TI03", "TI03_rok");
            osoba = GetToolStripValue("TI03", "TI03_szukaj");
            // Doubling single quotes keeps the year text inside its SQL string literal.
            wh = "nr_arkusza is null and  rok  ='" + ToString(r).Replace("'", "''") + "'";
            if (Length(osoba) > 0)
            {
                // ~* is PostgreSQL's case-insensitive regex match over row(e.nrinw, e.nazwa,
                // a.nazwa) cast to text, so the search text acts as a pattern.
                s1 = @"
                        AND id IN (SELECT id_st_arkusz 
                                FROM st_arkusz_poz a
                                left join st_stewi e on a.id_st_stewi=e.id
                                WHERE row(e.nrinw,e.nazwa,a.nazwa)::text~* '" + osoba.Replace("'", "''") + "')";
                wh = wh + s1;
            }
            // f_icolor is 12 for rows with no st_arkusz_poz entries and null otherwise.
            GridSelect(this, "  id, grupa, nr_arkusza, d_inwentaryzacji, d_poczatek, d_koniec, id_st_dzial, id_st_osoba, id_st_miejsce,rok,id_st_grupa,case when exists(select 1 from st_arkusz_poz where id_st_arkusz = v_st_arkusz.id) then null else 12 end as f_icolor ", "v_st_arkusz", wh, "", "", "", "grupa,id_st_dzial,id_st_miejsce,id_st_osoba, nr_arkusza");
        }
        #endregion
    }
}
