/*
 * Builds a filter from two toolbar values, loads the grid from one of two tables depending on
 * whether eto is non-empty, then moves to the first record.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex
{
    public class DP01_eto : AlgorBase
    {
        public void A03()
        {
            // ID MG_ASLIN
            aslin = GetToolStripValue("DP01", "DP01_id_mg_aslin");

            // ETO VALID PARAM
            eto = GetToolStripValue("DP01", "DP01_eto");

            // eto is replaced by the first column that the database function valid_regular
            // returns, so all later checks use that result.
            SqlSetCommand(" SELECT valid_regular(:a ::text) ");
            SqlAddParameterT<string>("a", eto);
            SqlOpenQuery();
            VAL = (object[])ReadSelect();
            eto = VAL[0];

            wh = " true  and statu = false ";

            if (Length(eto) > 0)
            {
                if (Length(eto) > 0)
                {
                    // Spaces are stripped on both sides before the case-insensitive regex match,
                    // and single quotes are doubled.
                    wh = wh + " and replace(indek_eto,' ','') ~* '" + Replace(Replace(eto, " ", ""), "'", "''") + "' ";
                }
            }
            // An aslin of "-1" adds no aslin condition.
            if (!(ToString(aslin) == "-1"))
            {
                // JEŻELI JEST ID_MG_ASLIN TO DODAJ ORGANIZACJE
                wh = wh + " and  id_mg_aslin ='" + Replace(ToString(aslin), "'", "''") + "'";
            }


            // A non-empty eto reads indeksy_stan_lateral, otherwise indeksy_stan.
            if (Length(eto) > 0)
            {
                GridSelect("*", "produkcja.indeksy_stan_lateral", wh, "", "", "", "  indek ");
            }
            else
            {
                GridSelect("*", "produkcja.indeksy_stan", wh, "", "", "", "  indek ");
            }

            // GRID
            GridFirstRec();
        }
    }
}
