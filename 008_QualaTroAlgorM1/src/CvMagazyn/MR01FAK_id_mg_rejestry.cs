/*
 * Detects a change of id_mg_rejestry; A01 must run before A03, which compares against the TT1 it
 * stored and, on change, copies the register's payment fields.
 */
namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MR01FAK_id_mg_rejestry : AlgorBase
    {
        public void A01()
        {
            TT1 = ReadField("id_mg_rejestry");
        }

        public void A03()
        {
            TT2 = ReadField("id_mg_rejestry");
            if (!Equals(TT1[0], TT2[0]))
            {
                // pobranie informacji o zapłacie dla rejestry - id_mg_spzap.. z nich
                SqlSetCommand(" SELECT id_mg_spzap,id_sl_bank,id_sl_bank_w FROM mg_rejestry WHERE id = :_id ");
                SqlAddParameterT<long>("_id", TT2[0]);
                SqlOpenQuery();
                R = ReadSelect();
                // R holds the columns in SELECT order, so R[0], R[1] and R[2] map to id_mg_spzap,
                // id_sl_bank and id_sl_bank_w.
                SaveField("id_mg_spzap", R[0], "id_sl_bank", R[1], "id_sl_bank_w", R[2]);
                RunAlgor("MR01FAK_id_mg_spzap", 3);
            }                      
        }
    }
}
