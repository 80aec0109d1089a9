/*
 * Builds a filtered lookup of mg_slin rows for the warehouse chosen in panel MI02, using the index
 * and name text from the MSLINKROPKI7 toolbar, then loads the grid sorted by indek and moves to
 * its first record.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Linq.Expressions;


namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MSLINKROPKI7_naz : AlgorBase
    {
        public void A05()
        {
            T = (object[])ReadFieldPanel("MI02", "magazyn");
            indeks = GetToolStripValue("MSLINKROPKI7", "MSLINKROPKI7_ind");
            nazwa = GetToolStripValue("MSLINKROPKI7", "MSLINKROPKI7_naz");
            // A value starting with "+" counts as no filter.
            if (StartsWith(indeks, "+"))
                indeks = "";
            if (StartsWith(nazwa, "+"))
                nazwa = "";
            indeks =ReplaceAsci(indeks, 92, 0);
            nazwa =ReplaceAsci(nazwa, 92, 0);
            // Doubling quotes keeps the text inside the SQL literals below; ~* is a
            // case-insensitive regex match.
            indeks = EscapeSql(indeks);
            nazwa = EscapeSql(nazwa);

            wh = "";
            if (Length(indeks) > 0)
            {
                if (Length(nazwa) > 0)
                    wh = "indek ~* '" + indeks + "' and nazwa ~* '" + nazwa + "' and statu = false ";
                else
                    wh = "indek ~* '" + indeks + "' and statu = false ";
            }
            else
            {
                if (Length(nazwa) > 0)
                    wh = "nazwa ~* '" + nazwa + "' and statu = false ";
                else
                    wh = "statu = false ";
            }
            // Every branch above ends with a condition and a space, so this "and" always joins
            // cleanly.
            wh +="and id_mg_aslin =(select m.id_mg_aslin from mg_aslin a join mg_magazyny m on m.id_mg_aslin = a.id and m.magazyn::text = '" + EscapeSql(ToString(T[0])) + "')";
            GridSelect("id, indek, nazwa,id_mg_jmiar", "mg_slin", wh, "", "", "", "indek");
            GridFirstRec();
        }

        private static string EscapeSql(object value)
        {
            // Null stays null, and O'Neil becomes O''Neil.
            return value == null ? null : value.ToString().Replace("'", "''");
        }
    }
}
