/*
 * Loads the grid from the mg.kpr_kropki database function for the master record's warehouse, year,
 * month and books, filtered by the index, name and location typed into the SKPRKROPKISR03 toolbar.
 * Each filter is read, cleaned, and turned into one SQL WHERE clause before the grid query runs.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class SKPRKROPKISR03_ind : AlgorBase
    {
        public void A05()
        {
            TMg = ReadFieldMasterMaster(new string[] { "id_mg_magazyny" });
            indeks = GetToolStripValue("SKPRKROPKISR03", "SKPRKROPKISR03_ind");
            nazwa = GetToolStripValue("SKPRKROPKISR03", "SKPRKROPKISR03_naz");
            lokalizacja = GetToolStripValue("SKPRKROPKISR03", "SKPRKROPKISR03_lok");

            // A value starting with "+" counts as no filter and is cleared.
            if (StartsWith(indeks, "+"))
                indeks = "";
            if (StartsWith(nazwa, "+"))
                nazwa = "";
            if (StartsWith(lokalizacja, "+"))
                lokalizacja = "";

            indeks = ReplaceAsci(indeks, 92, 0);
            nazwa = ReplaceAsci(nazwa, 92, 0);
            lokalizacja = ReplaceAsci(lokalizacja, 92, 0);

            wh = "";
            // ~* is a case-insensitive regex match: the index is anchored with ^ to match as a
            // prefix, while the name matches anywhere. Doubling single quotes keeps the text
            // inside its SQL literal. With neither filter the clause is "true", so the location
            // condition can still be appended with " and".
            if (Length(indeks) > 0)
            { 
                if (Length(nazwa) > 0)
                    wh = " indek ~* '^" + Convert.ToString(indeks).Replace("'", "''") + "' and nazwa2 ~* '" + Convert.ToString(nazwa).Replace("'", "''") + "'";
                else
                    wh = "indek ~* '^" + Convert.ToString(indeks).Replace("'", "''") + "'";
            }
            else
            {
                if (Length(nazwa) > 0)
                    wh = "nazwa2 ~* '" + Convert.ToString(nazwa).Replace("'", "''") + "'";
                else
                    wh = "true";
            }
            // The location matches its label anywhere: "miejsce - opis" when miejsce is set,
            // otherwise "regal-sektor-polka".
            if (Length(lokalizacja) > 0)
                wh = wh + " and id_mg_lokalizacja in (select id from mg_lokalizacja where (case when coalesce(miejsce,'')<>'' then (miejsce ||coalesce(' - '||opis,'')) else coalesce(regal,'')||'-'||coalesce(sektor,'')||'-'||coalesce(polka,'')  end)~*'" + Convert.ToString(lokalizacja).Replace("'", "''") + "')";

            // The column list after x gives the row shape of the record-returning function, so it
            // must match the columns the function returns.
            fr = " mg.kpr_kropki(" + ToString(rok, null) + "::smallint," + ToString(mc, null) +
                "::smallint," + ToString(TMg[0]) +
                "::bigint," + ToString(ksiegi) +
                " :: smallint) x (id BIGINT, magazyn CHARACTER VARYING, nazwa TEXT, jmiar CHARACTER VARYING, st_vat CHARACTER VARYING, stan NUMERIC, cena0 NUMERIC, nr_seryjny CHARACTER VARYING, d_waznosci DATE, ilosc NUMERIC, id_mg_magazyny BIGINT, id_mg_slin BIGINT, cena3 NUMERIC, id_kontr_perso BIGINT, id_mg_jmiar BIGINT, nazwa2 CHARACTER VARYING, id_mg_grupy BIGINT, data DATE, typdo CHARACTER VARYING, numer INTEGER, indek CHARACTER VARYING, id_mg_lokalizacja bigint,indek_eto character varying) ";
            // Rows are sorted by warehouse, index and id, then the cursor moves to the first row.
            GridSelect("*", fr, wh, "", "", "", "magazyn, indek, id");
            GridFirstRec();
        }
    }
}
