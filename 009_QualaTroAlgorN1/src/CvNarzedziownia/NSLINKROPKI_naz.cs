/*
 * Filters the na_slin grid by two toolbar values and the master record's register. A05 reads both
 * values, strips apostrophes and builds a SQL condition from whichever are non-empty. Every branch
 * limits rows to the id_na_aslin of the na_rejestry row whose id is the master's first
 * id_na_rejestry value. It then loads the grid and moves to its first record.
 */
namespace QualaTro.Algor.N1.CvNarzedziownia
{
    using System;
    using QualaTro.Algor;

    public class NSLINKROPKI_naz : AlgorBase
    {

        public void A05()
        {
            indeks = GetToolStripValue("NSLINKROPKI", "NSLINKROPKI_ind");
            nazwa = GetToolStripValue("NSLINKROPKI", "NSLINKROPKI_naz");
            TRej = ReadFieldMasterMaster("id_na_rejestry");
            wh = "";

            // Apostrophes are removed because both values are spliced into single-quoted SQL
            // literals.
            indeks = indeks.Replace("'", "");
            nazwa = nazwa.Replace("'", "");

            if (indeks.Length > 0 && nazwa.Length > 0)
            {
                // The index matches as a prefix and the name as a substring, so index "AB" matches
                // "AB12".
                wh = "indek ilike '" + indeks + "%' and nazwa ilike '%" + nazwa + "%' and id_na_aslin = " +
                        "(SELECT id_na_aslin FROM na_rejestry WHERE id= " + TRej[0].ToString() + ")";
            }
            else if (indeks.Length > 0 && nazwa.Length <= 0)
            {
                wh = "indek ilike '" + indeks + "%' and id_na_aslin = " +
                        "(SELECT id_na_aslin FROM na_rejestry WHERE id= " + TRej[0].ToString() + ")";
            }
            else if (indeks.Length <= 0 && nazwa.Length > 0)
            {
                wh = "nazwa ilike '%" + nazwa + "%' and id_na_aslin = " +
                        "(SELECT id_na_aslin FROM na_rejestry WHERE id= " + TRej[0].ToString() + ")";
            }
            else
            {
                // With both values empty, every row of that register is listed.
                wh = "id_na_aslin = " +
                        "(SELECT id_na_aslin FROM na_rejestry WHERE id= " + TRej[0].ToString() + ")";
            }
            // Rows whose statu is true get f_icolor 12, and a null statu counts as false.
            pola = "*, case when coalesce(statu,false) = true then 12 else null end as f_icolor";
            GridSelect(pola, "na_slin", wh, "", "", "", "id_na_grupy, id_na_typy, indek");

            GridFirstRec();
        }
    }
}
