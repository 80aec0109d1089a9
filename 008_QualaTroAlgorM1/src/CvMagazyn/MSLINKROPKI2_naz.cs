/*
 * Reads the index and name filters from the toolbar, builds a WHERE clause from the non-empty
 * ones, always requiring statu = false, then loads the listed mg_slin columns into the grid,
 * sorted by id_mg_aslin then indek.
 */
#region

using System;
using System.Windows.Forms;
using QualaTro.Algor;

#endregion

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MSLINKROPKI2_naz : AlgorBase
    {
        public void A05()
        {
            indeks = GetToolStripValue("MSLINKROPKI2", "MSLINKROPKI2_ind");
            nazwa = GetToolStripValue("MSLINKROPKI2", "MSLINKROPKI2_naz");
            // A filter starting with "+" is cleared, so that field adds no condition.
            if (StartsWith(indeks, "+"))
            {
                indeks = "";
            }
            if (StartsWith(nazwa, "+"))
            {
                nazwa = "";
            }
            indeks = ReplaceAsci(indeks, 92, 0);
            nazwa = ReplaceAsci(nazwa, 92, 0);
            // Doubling single quotes keeps each value inside its quoted literal in the clause.
            indeks = Convert.ToString((object)indeks).Replace("'", "''");
            nazwa = Convert.ToString((object)nazwa).Replace("'", "''");
            wh = "";
            if (Length(indeks) > 0)
            {
                if (Length(nazwa) > 0)
                {
                    // In PostgreSQL, ~* is a case-insensitive regex match, so indeks "ab" also
                    // matches "XAB1".
                    wh = "indek ~* '" + indeks + "' and nazwa ~* '" + nazwa + "' and statu = false ";
                }
                else
                {
                    wh = "indek ~* '" + indeks + "' and statu = false ";
                }
            }
            else
            {
                if (Length(nazwa) > 0)
                {
                    wh = "nazwa ~* '" + nazwa + "' and statu = false ";
                }
                else
                {
                    // With both filters empty, every row with statu false is listed.
                    wh = "statu = false ";
                }
            }
            pola = "id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy";
            GridSelect(pola, "mg_slin", wh, "", "", "", "id_mg_aslin, indek");
            GridFirstRec();
        }
    }
}
