/*
 * Filters a grid of mg_slin rows by the index and name typed into two tool-strip boxes, and limits
 * them to the master warehouse's assortment when one is set; A05 builds the WHERE clause, selects,
 * then moves to the first row.
 */
namespace QualaTro.Algor.M1.CvMagazyn
{
    using System;
    using System.Windows.Forms;
    using QualaTro.Algor;

    public class MSLINKROPKIKOSZT_naz : AlgorBase
    {
        public void A05()
        {
            MAG = ReadFieldMaster(new string[] { "id_mg_magazyny" });
            indeks = GetToolStripValue("MSLINKROPKIKOSZT", "MSLINKROPKIKOSZT_ind");
            nazwa = GetToolStripValue("MSLINKROPKIKOSZT", "MSLINKROPKIKOSZT_naz");
            // A value starting with "+" means no filter on that column.
            if (StartsWith(indeks, "+")) indeks = "";
            if (StartsWith(nazwa, "+")) nazwa = "";
            indeks = ReplaceAsci(indeks, 92, 0);
            nazwa = ReplaceAsci(nazwa, 92, 0);
            // Doubling single quotes keeps the text inside the quoted literals below.
            indeks = Convert.ToString(indeks).Replace("'", "''");
            nazwa = Convert.ToString(nazwa).Replace("'", "''");
            // Starting with TRUE lets each later condition begin with AND.
            wh = " TRUE AND ";
            if (!IsEmpty(MAG[0])) wh = wh + (" id_mg_aslin =(select m.id_mg_aslin from mg_aslin a join mg_magazyny m on m.id_mg_aslin = a.id and m.id =" + MAG[0]) + " ) AND ";
            // ~* is PostgreSQL's case-insensitive regex match, so "ab" matches any indek
            // containing "AB"; every branch also requires statu = false.
            if (Length(indeks)>0)
            {
                if (Length(nazwa)>0) wh = wh + "indek ~* '" + indeks + "' and nazwa ~* '" + nazwa + "' and statu = false "; else wh = wh + "indek ~* '" + indeks + "' and statu = false "; 
            } else
            {
                if (Length(nazwa)>0) wh = wh + "nazwa ~* '" + nazwa + "' and statu = false "; else wh = wh + "statu = false ";
            }
            
            pola = "id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy";
            GridSelect(pola, "mg_slin", wh, "", "", "", "id_mg_aslin, indek");
            GridFirstRec();
        }

    }
}
