/*
 * Lists active product indexes for the warehouse of the master record, filtered by that
 * warehouse's line and by a search text typed in a toolbar field.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MSLINKROPKIPROD_eto : AlgorBase
    {
        public void A03()
        {
            TGrid = ReadFieldMaster("id_mg_magazyny");
            SqlSetCommand(" SELECT id_mg_aslin FROM mg_magazyny WHERE id = :idd ");
            SqlAddParameterT<Int64>("idd", TGrid[0]);
            SqlOpenQuery();
            TAslin = ReadSelect(0);
            // With no row returned, the line falls back to Tabl(0).
            if (IsSelect) { }
            else
                TAslin = Tabl(0);
            eto = GetToolStripValue("MSLINKROPKIPROD", "MSLINKROPKIPROD_eto");
            // Text starting with "+" disables the search filter.
            if (StartsWith(eto, "+"))
                eto = "";

            eto = ReplaceAsci(eto, 92, 0);
            wh = " true  and statu = false ";
            if (Length(eto) > 0)
                if (Length(eto) > 0)
                {
                    // Spaces are removed on both sides so spacing never affects matching. Quotes
                    // are doubled for the SQL literal, and ~* is PostgreSQL's case-insensitive
                    // regex match.
                    wh = wh + " and replace(indek_eto,' ','') ~* '" + Replace(Replace(eto, " ", ""), "'", "''") + "' ";
                }
            // A zero line id means no line filter.
            if (TAslin[0] != 0)
            {
                wh = wh + " and id_mg_aslin = " + ToString(TAslin[0]);
            }

            pola = "id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy, zlepr,id_kontr_perso,indek_eto,opis,stan,cena0,id_mg_lokalizacja";
            // Only firm WELBELOR with search text reads the lateral view.
            if (idfirm == "WELBELOR" && Length(eto) > 0)
                GridSelect(pola, "produkcja.indeksy_stan_lateral", wh, "", "", "", "  id_mg_aslin, indek ");
            else
                GridSelect(pola, "produkcja.indeksy_stan", wh, "", "", "", "  id_mg_aslin, indek ");
            GridFirstRec();
        }
    }
}
