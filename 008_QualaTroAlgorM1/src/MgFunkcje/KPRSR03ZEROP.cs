/*
 * Loads a grid of v_kpr rows with opera '1' for the warehouse tied to the current master record,
 * optionally narrowed by two toolbar text fields. A00 reads the master id, queries that record's
 * warehouse code, builds a filter clause, loads the grid, then sets the id_mg_kpr combo source.
 */
using System;
using System.Linq;
using System.Windows.Forms;



namespace QualaTro.Algor.M1.MgFunkcje
{
    public class KPRSR03ZEROP : AlgorBase
    {
        public void A00()
        {
            TGr = (object[])ReadFieldMaster("id_mg_velsavik");


            s1 = @"
            	SELECT mag.magazyn
            	FROM mg_velsavik velsavik
            	JOIN mg_magazyny mag ON velsavik.id_mg_magazyny = mag.id AND velsavik.id = :idd
            	";
            SqlSetCommand(0, s1);
            SqlAddParameter(0, "idd", TGr[0]);
            SqlOpenQuery(0);
            TMag = (object[])ReadSelect(0);


            // Doubling single quotes keeps the code inside the quoted SQL literals built below.
            string kodMag = Convert.ToString(TMag[0]).Replace("'", "''");

            indeks = GetToolStripValue("SKPRKROPKISR03", "SKPRKROPKISR03_ind");
            nazwa = GetToolStripValue("SKPRKROPKISR03", "SKPRKROPKISR03_naz");
            // The toolbar values are matched with PostgreSQL's case-insensitive regex operator
            // (~*), so they act as patterns.
            if (Length(indeks) > 0)
            {
                if (Length(nazwa) > 0)
                {
                    wh = "opera = '1' and indek ~* '" + indeks.Replace("'", "''") + "' and nazwa ~* '" + nazwa.Replace("'", "''") + "' and magazyn = '" + kodMag + "'";
                }
                else
                {
                    wh = "opera = '1' and indek ~* '" + indeks.Replace("'", "''") + "' and magazyn = '" + kodMag + "'";
                }
            }
            else
            {
                if (Length(nazwa) > 0)
                {
                    // Without an index filter, the name is matched against nazwa2 instead of
                    // nazwa.
                    wh = "opera = '1' and nazwa2 ~* '" + nazwa.Replace("'", "''") + "' and magazyn = '" + kodMag + "'";
                }
                else
                {
                    wh = "opera = '1' and magazyn = '" + kodMag + "'";
                }
            }
            GridSelect("*", "v_kpr", wh, "", "", "", "magazyn, indek, id");



            // The combo lists every opera '1' row, not just this warehouse's. Each label reads
            // "indek - nazwa2", and coalesce keeps the label when nazwa2 is null.
            sel = @" select id as v, indek||' - '||coalesce(nazwa2,'') as k, id_mg_magazyny as ""|SR03.id_mg_magazyny"" from v_kpr where opera = '1' ";


            GridSetComboSelectMaster("id_mg_kpr", sel);
        }
    }
}
