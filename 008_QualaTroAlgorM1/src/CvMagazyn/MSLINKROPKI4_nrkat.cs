/*
 * Filters the stock-item grid by a catalogue-number pattern typed in a toolbar field, limited to
 * items with statu false in the current warehouse's assortment line. The line id is read first,
 * then the typed text goes to valid_regular; rejected text or text starting with "+" drops the
 * pattern filter.
 */
using System;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MSLINKROPKI4_nrkat : AlgorBase
    {
        public void A05()
        {
            TGrid = ReadFieldMaster("id_mg_magazyny");
            SqlSetCommand(" SELECT id_mg_aslin FROM mg_magazyny WHERE id = :idd ");
            SqlAddParameter("idd", TGrid[0]);
            SqlOpenQuery();

            TAslin = ReadSelect();

            dynamic wartdo = GetToolStripValue("MSLINKROPKI4", "MSLINKROPKI4_nrkat");

            wartdo = ReplaceAsci(wartdo, 34, 0);

            SqlSetCommand(" SELECT coalesce(valid_regular(:a ::text),'') ");
            SqlAddParameterT<string>("a", wartdo);
            SqlOpenQuery();

            VAL = ReadSelect();

            // coalesce turns a null from valid_regular into an empty string, which clears the
            // pattern.
            if (VAL[0] == "")
                wartdo = "";

            if (StartsWith(wartdo, "+"))
                wartdo = "";

            wh = "";
            // Spaces are stripped on both sides and single quotes doubled before the text is
            // inlined into a case-insensitive regex match (~*).
            if (Length(wartdo) > 0)
                wh = " replace(indek_eto,' ','') ~*'" + Convert.ToString(Replace(wartdo, " ", "")).Replace("'", "''") + "' and statu = false and id_mg_aslin = " + ToString(TAslin[0]);
            else
                wh = " statu = false and id_mg_aslin = " + ToString(TAslin[0]);

            pola = "id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy,id_mg_podgrupy,id_mg_lokalizacja,indek_eto,opis,zlepr,id_kontr_perso";

            // Rows come back sorted by indek, and the cursor is then set on the first record.
            GridSelect(pola, "mg_slin", wh, "", "", "", "indek");
            GridFirstRec();
        }
    }
}
