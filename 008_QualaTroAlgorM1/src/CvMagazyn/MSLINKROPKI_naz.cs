/*
 * Fills the grid with active mg_slin rows for the id_mg_aslin of the warehouse linked to the
 * current master record, filtered by the two toolbar fields. A05 first looks that id up with a
 * parameterised query, then builds WHERE text from the toolbar values and runs GridSelect ordered
 * by indek.
 */
using System;
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvMagazyn
{

    public class MSLINKROPKI_naz : AlgorBase
    {
        public void A05()
        {
            TGrid = ReadFieldMaster("id_mg_velsavik");
            s1 = @"
            		SELECT mag.id_mg_aslin
            		FROM mg_velsavik velsavik
            		JOIN mg_magazyny mag ON velsavik.id_mg_magazyny = mag.id AND velsavik.id = :idd
            	";
            SqlSetCommand(s1);
            SqlAddParameter("idd", TGrid[0]);
            SqlOpenQuery(0);
            TAslin = ReadSelect(0);
            indeks = GetToolStripValue("MSLINKROPKI","MSLINKROPKI_ind");
            nazwa = GetToolStripValue("MSLINKROPKI","MSLINKROPKI_naz");
                // A value starting with "+" means no filter for that field.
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
                // Quotes are doubled because both values are spliced into the SQL inside single
                // quotes.
                indeks = EscapeSql(indeks);
                nazwa = EscapeSql(nazwa);
            wh = " true ";
                // Only non-empty filters get a case-insensitive regex (~*) condition, e.g. nazwa
                // "bolt" alone with TAslin 7 gives nazwa ~* 'bolt' and statu = false and
                // id_mg_aslin = 7.
                if (Length(indeks)>0)
                {
                    if (Length(nazwa)>0)
                    {
                    wh = "indek ~* '" + indeks + "' and nazwa ~* '" + nazwa + "' and statu = false and id_mg_aslin = " + ToString(TAslin[0]);
                    }
                    else
                    {
                    wh = "indek ~* '" + indeks + "' and statu = false and id_mg_aslin = " + ToString(TAslin[0]);
                    }

                }
                else
                {
                    if (Length(nazwa)>0)
                    {
                    wh = "nazwa ~* '" + nazwa + "' and statu = false and id_mg_aslin = " + ToString(TAslin[0]);
                    }
                    else
                    {
                    wh = "statu = false and id_mg_aslin = " + ToString(TAslin[0]);
                    }
                }
            // Every branch gets the where_oddzial condition appended.
            wh = wh + " and  where_oddzial(oddzial::text,oddzial()::text) ";
            pola = " id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy,zastoso,id_mg_podgrupy,indek_eto,kod_gtu";
            GridSelect(pola, "mg_slin", wh,"","","","indek");
            GridFirstRec();
        }

        /// <summary>
        /// O'Neil becomes O''Neil; null stays null.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }
    }
}
