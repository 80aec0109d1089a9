
/*
 * Reads master and row fields, refreshes the MR01SPEC grid when the notice or quantity calls for
 * it, and offers to open the MR01SPECCEN specification when the document/warehouse pair has
 * b_cennik set. For rows linked to an order position with opera "1", it then calls
 * zam.zam_wlasne_pz with 'INSERT'.
 */
namespace QualaTro.Algor.M1.NorvoMex
{
    public partial class MR01SPEC : AlgorBase
    {
        public void A10()
        {
            TGr2 = (object[])ReadFieldMaster2("opera", "id_mg_dowody","id_mg_zam_wlasne","id_mg_magazyny");
            G = (object[])ReadField("ilosc");
            A03();
            TNOTICE = (object[])ReadView("NOTICE2");

            // Null becomes an empty string, so Trim always receives a string.
            TNOTICE[0] = Coalesce(TNOTICE[0], "");
            if ((Trim(TNOTICE[0]) == "korekta_ilosci") || ((TGr2[0] == "2") && (G[0] != TId[1]))) { GridRefresh("MR01SPEC"); }

            // coalesce turns a null b_cennik into false, so the dynamic test below gets a boolean.
            SqlSetCommand(" SELECT coalesce(b_cennik,false) FROM mg_dowody_combo WHERE id_mg_dowody = :id_d and id_mg_magazyny = :id_m ");
            SqlAddParameterT<long>("id_d", TGr2[1]);
            SqlAddParameterT<long>("id_m", TGr2[3]);
            SqlOpenQuery();
            object[] ZMIENNA = ReadSelect();
            if ((dynamic)ZMIENNA[0])
            {
                k = ShowM("Czy chcesz dodać pozycje w cenniku ?", "Magazyn", 4, 1);
                // The specification opens only when ShowM returns 6.
                if (k == 6)
                {
                    OpenSpec("MR01SPECCEN|MR01SPECCEN");
                }
            }

            TZAM = (object[])ReadField("id", "id_mg_zam_wlasne_poz", "opera");
            // Rows without an order position skip the database call.
            if (!IsEmpty(TZAM[1]))
            {
                if (TZAM[2] == "1")
                {
                    SqlSetCommand(" SELECT zam.zam_wlasne_pz('INSERT'::text, :id_z::bigint,:id_p::bigint);");
                    SqlAddParameterT<long>("id_p", TZAM[0]);
                    SqlAddParameterT<long>("id_z", TZAM[1]);
                    SqlOpenDml();
                }
            }
        }
    }
}
