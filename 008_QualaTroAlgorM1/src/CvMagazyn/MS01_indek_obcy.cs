/*
 * Builds a filter over mg_slin rows from two MS01 toolbar values and loads the matches into the
 * grid. The search text becomes an anchored regex on indek_obcy in mg_slin_obcy, dropped when
 * blank or starting with "+". An aslin of "-1" or a non-numeric one adds no id_mg_aslin condition.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MS01_indek_obcy : AlgorBase
    {
        public void A05()
        {
            wh = " true ";
            // w MS01 warunek wyszukiwania
            indeks = GetToolStripValue("MS01", "MS01_indek_obcy");
            aslin = GetToolStripValue("MS01", "MS01_id_mg_aslin");
            if (StartsWith(indeks, "+"))
                indeks = "";
            indeks = ReplaceAsci(indeks, 92, 0);


            this._indeks = (true);
            if (((indeks) == ""))
                this._indeks = (false);

            sel = "mg_slin";
            if (_indeks)
            {
                // Doubling single quotes keeps the text inside the SQL literal, but regex
                // characters still act as pattern syntax, so "A.1" also matches "AB1".
                string indeksSql = Convert.ToString(indeks).Replace("'", "''");
                wh = " exists (select 1 from mg_slin_obcy so where so.id_mg_slin=mg_slin.id and  so.indek_obcy ~ '^" + indeksSql + "' and statu = false) and not coalesce(statu,false) ";
            }
            else
                wh = "not coalesce(statu,false) ";

            long aslinId = 0;
            if (!(ToString(aslin) == "-1") && long.TryParse(Convert.ToString(aslin), out aslinId))
            {
                wh = wh + " and id_mg_aslin=" + aslinId;
            }

            // The where_oddzial condition is added in every case.
            wh += " and  where_oddzial(oddzial::text,oddzial()::text) ";

            pola = " id, id_mg_aslin, id_mg_grupy, indek, kod_kreskowy, id_mg_jmiar, nazwa, id_sl_vat, pkwiu, waga, tara, pojemnosc, wymiary, id_mg_lokalizacja, b_mrp, i_minimalna, i_maksymalna, bloka, statu, indek_nowy, usluga, indek_old, indek_eto, sub1, sub2, sub3, sub4, sub5, sub6, sub7, sub8, kod_cn,zastoso,konto,zlepr,id_kontr_perso,id_mg_magazyny,gatunek,kraj,link,w_id_mg_jmiar,id_mg_podgrupy,sort_lp,opis, material,kod_odpadu,kod_gtu";

            // Rows are sorted by id_mg_aslin then indek, and the grid moves to the first one.
            GridSelect(pola, "mg_slin", wh, "", "", "", "   id_mg_aslin,indek ");
            GridFirstRec();
        }

}
}
