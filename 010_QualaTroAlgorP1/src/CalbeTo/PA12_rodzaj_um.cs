
/*
 * Looks up a contract id when the rodzaj_um field changes or no contract is linked. A01 keeps the
 * field's value in TT1, and A03 compares the current value against it, so A01 has to run before
 * A03. A03 then stores the id from place.find_umowa in one of two fields.
 */
namespace QualaTro.Algor.P1.CalbeTo
{
    public class PA12_rodzaj_um : AlgorBase
    {
        public void A01()
        {
            TT1 = (object[])ReadField("rodzaj_um");
        }

        public void A03()
        {
            rr = GetToolStripValue("PA12", "PA12_rok");
            mm = GetToolStripValue("PA12", "PA12_mc");
            // Index map for TT2: 0 rodzaj_um, 1 id_ka_perso, 2 zlepr, 3 rok, 4 mc, 5 id_ka_umowa,
            // 6 id_ka_umowy.
            TT2 = (object[])ReadField("rodzaj_um", "id_ka_perso", "zlepr", "rok", "mc", "id_ka_umowa", "id_ka_umowy");
            // && binds tighter than ||, so the lookup runs when the type differs from TT1, or when
            // both id fields are empty.
            if (!Equals(TT1[0], TT2[0]) || IsEmpty(TT2[5]) && IsEmpty(TT2[6]))
            {
                SqlSetCommand(" SELECT place.find_umowa(:_rodzaj::text,:_zlepr::text,:_id_ka_perso::bigint,:_rok::int2,:_mc::int2) ");
                SqlAddParameterT<long>("_id_ka_perso", TT2[1]);
                SqlAddParameterT<short>("_rok", TT2[3]);
                SqlAddParameterT<short>("_mc", TT2[4]);
                SqlAddParameterT<string>("_zlepr", TT2[2]);
                SqlAddParameterT<string>("_rodzaj", TT2[0]);
                SqlOpenQuery();
                TId = (object[])ReadSelect();
                if (TId[0] != 0)
                {
                    // For type P or p the id goes to id_ka_umowy, and for any other type it goes
                    // to id_ka_umowa. The other field is set to NULL, so this step leaves only one
                    // of the two filled.
                    if (TT2[0] == "P" || TT2[0] == "p")
                    {
                        SaveField("id_ka_umowy", TId[0]);
                        SaveField("id_ka_umowa", NULL);
                    }
                    else
                    {
                        SaveField("id_ka_umowa", TId[0]);
                        SaveField("id_ka_umowy", NULL);
                    }
                }
            }
        }
    }
}
