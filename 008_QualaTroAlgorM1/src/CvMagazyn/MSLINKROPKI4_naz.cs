/*
 * Fills a stock-item grid from mg_slin, filtered by an index pattern and a name pattern typed into
 * two toolbar fields and limited to the item list of the current warehouse. A05 looks up that list
 * id, clears any input that fails the checks, then builds a case-insensitive regex WHERE clause,
 * loads the rows sorted by indek and moves to the first record.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MSLINKROPKI4_naz : AlgorBase
    {
        public void A05()
        {

            TGrid = ReadFieldMaster("id_mg_magazyny");
            SqlSetCommand(" SELECT id_mg_aslin FROM mg_magazyny WHERE id = :idd ");
            SqlAddParameter("idd", TGrid[0]);
            SqlOpenQuery();
            // TAslin[0] is the warehouse's id_mg_aslin, used by every branch of the WHERE clause
            // below.
            TAslin = ReadSelect();

            indeks = GetToolStripValue("MSLINKROPKI4", "MSLINKROPKI4_ind");
            nazwa = GetToolStripValue("MSLINKROPKI4", "MSLINKROPKI4_naz");

            indeks = ReplaceAsci(indeks, 34, 0);
            nazwa = ReplaceAsci(nazwa, 34, 0);

            // When valid_regular yields NULL for an input, coalesce turns it into '' and that
            // filter is dropped.
            SqlSetCommand(" SELECT coalesce(valid_regular(:a ::text),''),coalesce(valid_regular(:b ::text),'') ");
            SqlAddParameterT<string>("a", indeks);
            SqlAddParameterT<string>("b", nazwa);
            SqlOpenQuery();
            VAL = ReadSelect();
            if (VAL[0] == "") { indeks = ""; }
            if (VAL[1] == "") { nazwa = ""; }

            // An input starting with "+" is dropped as well.
            if (StartsWith(indeks, "+")) { indeks = ""; }
            if (StartsWith(nazwa, "+")) { nazwa = ""; }

            // Doubling single quotes keeps the value inside its quoted literal, e.g. O'K becomes
            // O''K.
            indeks = Convert.ToString((object)indeks).Replace("'", "''");
            nazwa = Convert.ToString((object)nazwa).Replace("'", "''");

            wh = "";

            // There are four cases: both patterns, index only, name only, or neither. Each keeps
            // statu = false and the list id.
            if (Length(indeks) > 0)
            {
                if (Length(nazwa) > 0)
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
                if (Length(nazwa) > 0)
                {
                    wh = "nazwa ~* '" + nazwa + "' and statu = false and id_mg_aslin = " + ToString(TAslin[0]);
                }
                else
                {
                    wh = "statu = false and id_mg_aslin = " + ToString(TAslin[0]);
                }
            }

            pola = "id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy,id_mg_podgrupy,id_mg_lokalizacja,indek_eto,opis,zlepr,id_kontr_perso";
            GridSelect(pola, "mg_slin", wh, "", "", "", "indek");
            GridFirstRec();

        } //A05


    }
}
