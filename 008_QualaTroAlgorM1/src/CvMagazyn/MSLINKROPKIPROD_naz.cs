/*
 * Loads the product grid for the current warehouse record: it looks up that warehouse's aslin id,
 * reads the index and name filters from the toolbar, and builds a WHERE clause from them. It then
 * selects products from a stock view, ordered by aslin and index. A filter starting with "+"
 * counts as empty.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MSLINKROPKIPROD_naz : AlgorBase
    {
        public void A03()
        {
            TGrid = ReadFieldMaster("id_mg_magazyny");

            SqlSetCommand(" SELECT id_mg_aslin FROM mg_magazyny WHERE id = :idd ", 0);
            SqlAddParameterT<long>("idd", TGrid[0]);
            SqlOpenQuery(0);
            TAslin = ReadSelect(0);
            // When the query finds no row, TAslin gets Tabl(0), so the aslin check below still has
            // an element to read.
            if (!IsSelect) TAslin = Tabl(0);

            indeks = GetToolStripValue("MSLINKROPKIPROD", "MSLINKROPKIPROD_ind");
            nazwa = GetToolStripValue("MSLINKROPKIPROD", "MSLINKROPKIPROD_naz");
            // Quotes are doubled so the text stays inside its SQL string literal.
            if (StartsWith(indeks, "+")) indeks = "";
            if (StartsWith(nazwa, "+")) nazwa = "";
            indeks = Convert.ToString((object)ReplaceAsci(indeks, 92, 0)).Replace("'", "''");
            nazwa = Convert.ToString((object)ReplaceAsci(nazwa, 92, 0)).Replace("'", "''");

            // Seeding with " true " lets every condition be appended with "and"; each branch keeps
            // only rows where statu is false.
            wh = " true ";
            if (Length(indeks) > 0)
            {
                if (Length(nazwa) > 0)
                    wh = wh + " and indek ~* '" + indeks + "' and replace(nazwa,' ','') ~* '" + nazwa + "' and statu = false ";
                else
                    wh = wh + " and indek ~* '" + indeks + "' and statu = false ";
            }
            else
            {
                if (Length(nazwa) > 0)
                    wh = wh + " and replace(nazwa,' ','') ~* '" + nazwa + "' and statu = false ";
                else
                    wh = wh + " and statu = false ";
            }

            // A non-zero aslin limits products to that warehouse's aslin.
            if (TAslin[0] != 0) wh = wh + " and id_mg_aslin = " + ToString(TAslin[0]);

            pola = "id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy, zlepr,id_kontr_perso,indek_eto,opis,stan,cena0,id_mg_lokalizacja";

            // The lateral view is used only for WELBELOR when a text filter is set.
            if (idfirm == "WELBELOR" && (Length(indeks) > 0 || Length(nazwa) > 0))
                GridSelect(pola, "produkcja.indeksy_stan_lateral", wh, "", "", "", "  id_mg_aslin, indek ");
            else
                GridSelect(pola, "produkcja.indeksy_stan", wh, "", "", "", "  id_mg_aslin, indek ");

            GridFirstRec();
        }
    }
}
