/*
 * Filters a grid of mg_slin records by an index prefix and a name pattern taken from two tool
 * strip fields, limited to the id_mg_aslin of the warehouse linked to the selected velsavik row.
 * A05 reads the selected id, looks up that warehouse's id_mg_aslin with a parameterized query,
 * then builds a WHERE clause and passes it to GridSelect sorted by indek.
 */
using QualaTro.Algor;
using System;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MSLINKROPKISR03_ind : AlgorBase
    {
        public void A05()
        {

            TGrid = ReadFieldMaster("id_mg_velsavik");
            s1 = (@"
            		SELECT mag.id_mg_aslin
            		FROM mg_velsavik velsavik
            		JOIN mg_magazyny mag ON velsavik.id_mg_magazyny = mag.id AND velsavik.id = :idd
            	");
            SqlSetCommand(s1);
            SqlAddParameter("idd", TGrid[0]);
            SqlOpenQuery();
            TAslin = ReadSelect();
            indeks = GetToolStripValue("MSLINKROPKISR03", "MSLINKROPKISR03_ind");
            nazwa = GetToolStripValue("MSLINKROPKISR03", "MSLINKROPKISR03_naz");

            // A field value starting with "+" is treated as empty, so that filter is left out.
            if (StartsWith(indeks, "+")) indeks = "";
            if (StartsWith(nazwa, "+")) nazwa = "";
            indeks = ReplaceAsci(indeks, 92, 0);
            nazwa = ReplaceAsci(nazwa, 92, 0);
            // Single quotes are doubled because both values are concatenated into SQL string
            // literals.
            indeks = Convert.ToString((object)indeks).Replace("'", "''");
            nazwa = Convert.ToString((object)nazwa).Replace("'", "''");
            wh = "";

            // ~* is PostgreSQL's case-insensitive regex match: indeks "AB" gives indek ~* '^AB',
            // so it matches only from the start, while the name matches anywhere.
            if (Length(indeks) > 0)
            {
                if (Length(nazwa) > 0)
                {
                    wh = ("indek ~* '^" + indeks + "' and nazwa ~* '" + nazwa + "' and statu = false and id_mg_aslin = " + ToString(TAslin[0])); //nie szukaj w skasowanych rekordach
                }
                else
                {
                    wh = ("indek ~* '^" + indeks + "' and statu = false and id_mg_aslin = " + ToString(TAslin[0])); //nie szukaj w skasowanych rekordach
                }
            }
            else
            {
                if (Length(nazwa) > 0)
                {
                    wh = ("nazwa ~* '" + nazwa + "' and statu = false and id_mg_aslin = " + ToString(TAslin[0])); //nie szukaj w skasowanych rekordach
                }
                else
                {
                    wh = ("statu = false and id_mg_aslin = " + ToString(TAslin[0])); //nie szukaj w skasowanych rekordach
                }
            }

            pola = ("id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy");
            GridSelect(pola, "mg_slin", wh, "", "", "", "indek");
            // Moves the grid to the first returned record.
            GridFirstRec();
        }
    }
}
