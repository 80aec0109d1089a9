/*
 * Fills the grid with mg_slin items that belong to the current master row's warehouse, filtered by
 * the index and name typed into the MSLINKROPKI toolstrip. The id_mg_velsavik read from the master
 * is resolved to the warehouse's id_mg_aslin, the typed filters are cleaned up, and a WHERE clause
 * is assembled before the grid query runs.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MSLINKROPKI_ind : AlgorBase
    {
        public void A05()
        {
            // Only TGrid[0] is used, as the :idd parameter below.
            TGrid = (object[])ReadFieldMaster(new string[] { "id_mg_velsavik" });
            s1 = @"
            		SELECT mag.id_mg_aslin
            		FROM mg_velsavik velsavik
            		JOIN mg_magazyny mag ON velsavik.id_mg_magazyny = mag.id AND velsavik.id = :idd
            	";
            SqlSetCommand(s1);
            SqlAddParameter("idd", TGrid[0]);
            SqlOpenQuery();
            // TAslin[0] becomes the id_mg_aslin condition in every branch of the filter.
            TAslin = (object[])ReadSelect();
            indeks = GetToolStripValue("MSLINKROPKI", "MSLINKROPKI_ind");
            nazwa = GetToolStripValue("MSLINKROPKI", "MSLINKROPKI_naz");
            // A value starting with "+" counts as no filter.
            if (StartsWith(indeks, "+")) indeks = "";
            if (StartsWith(nazwa, "+")) nazwa = "";
            indeks = ReplaceAsci(indeks, 92, 0);
            nazwa = ReplaceAsci(nazwa, 92, 0);
            // Doubling single quotes keeps each value inside the quoted literals it is spliced
            // into.
            indeks = Convert.ToString(indeks).Replace("'", "''");
            nazwa = Convert.ToString(nazwa).Replace("'", "''");
            wh = " true ";
            if (Length(indeks) > 0)
            {
                if (Length(nazwa) > 0)
                {
                    // ~* is PostgreSQL's case-insensitive regex match, and ^ anchors the index to
                    // its start, so "ab" matches "AB-12" but not "XAB".
                    wh = @"indek ~* '^" + indeks + @"' and nazwa ~* '" + nazwa + "' and statu = false and id_mg_aslin = " + ToString(TAslin[0]);
                }
                else
                {
                    wh = @"indek ~* '^" + indeks + @"' and statu = false and id_mg_aslin = " + ToString(TAslin[0]);
                }
            }
            else
            {
                if (Length(nazwa) > 0)
                {
                    wh = "nazwa ~* '" + nazwa + "' and statu = false and id_mg_aslin = " + ToString(TAslin[0]);
                }
                else
                {
                    wh = "statu = false and id_mg_aslin = " + ToString(TAslin[0]);
                }
            }
            // Appended after whichever branch ran, so every search also passes the where_oddzial
            // check.
            wh += @" and  where_oddzial(oddzial::text,oddzial()::text) ";
            pola = " id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy,zastoso,id_mg_podgrupy,indek_eto,kod_gtu";
            GridSelect(pola, "mg_slin", wh, "", "", "", "indek");
            // After loading the rows sorted by indek, moves to the first one.
            GridFirstRec();
        }
    }
}
