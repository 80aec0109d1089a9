/*
 * Lists rows of mg_slin in the grid, filtered by the toolbar's id_mg_aslin value and search text
 * and sorted by id_mg_aslin then indek. The search text is first run through the database function
 * valid_regular, and the function's result replaces it.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvMagazyn {

    /// <summary>
    /// Znaleźć element magazynowe i wyświetlić szczegóły
    /// </summary>
    public class MS01_find : AlgorBase {

        /// <summary>
        /// Podprogram
        /// </summary>
        public void A03() {
            aslin = GetToolStripValue("MS01", "MS01_id_mg_aslin");
            find = GetToolStripValue("MS01", "MS01_find");

            SqlSetCommand(" SELECT valid_regular(:a ::text) ");
            SqlAddParameterT<string>("a", find);
            SqlOpenQuery();
            VAL = ReadSelect();
            find = VAL[0];
            // If valid_regular returns text starting with "+", no text filter is applied.
            if (StartsWith(find, "+")) {
                find = "";
            }
            // "-1" turns off the id_mg_aslin filter; any other value must parse as a long.
            if ((ToString(aslin) == "-1")) {
                wh = "not coalesce(statu,false) ";
            }
            else {
                wh = "not coalesce(statu,false) and id_mg_aslin=" + long.Parse(ToString(aslin));
            }
            if ((Length(find) > 0)) {
                // The text goes inside E'...' literals, so backslashes and quotes are doubled; a'b
                // becomes a''b.
                find = Replace(Replace(find, "\\", "\\\\"), "'", "''");
                // ~* is a case-insensitive regex match; spaces are stripped from the pattern only
                // for indek_eto.
                wh = wh + " and (indek ~* E'"
                        + find + "' or " + "replace(indek_eto,' ','') ~* E'"
                        + Replace(find, " ", "") + "' or "
                        + "replace(nazwa,' ','') ~* E'"
                        + find + "' or "
                        + "replace(opis,' ','') ~* E'"
                        + find + "')";
            }
            wh = wh + " and  where_oddzial(oddzial::text,oddzial()::text) ";
            pola = " id, id_mg_aslin, id_mg_grupy, indek, kod_kreskowy, " +
                "id_mg_jmiar, nazwa, id_sl_vat, pkwiu, waga, tara, pojemnosc, wymiary, " +
                "id_mg_lokalizacja, b_mrp, i_minimalna, i_maksymalna, bloka, statu, " +
                "indek_nowy, usluga, indek_old, indek_eto, sub1, sub2, sub3, sub4, sub5, " +
                "sub6, sub7, sub8, kod_cn,zastoso,konto,zlepr,id_kontr_perso,id_mg_magazyny," +
                "gatunek,kraj,link,w_id_mg_jmiar,id_mg_podgrupy,sort_lp,opis, material," +
                "kod_odpadu,kod_gtu";
            GridSelect(pola, "mg_slin", wh, "", "", "",
                "   id_mg_aslin,indek ");

            // After loading, the grid moves to its first record.
            GridFirstRec();
        }
    }
}
