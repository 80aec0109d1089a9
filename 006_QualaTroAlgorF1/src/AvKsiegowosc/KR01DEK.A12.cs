/*
 * Picks the first non-empty of five identifiers read from the form, checked in the listed order,
 * and passes it with its column name to the database function Lporz_renum; the KR01DEK grid is
 * refreshed only if the first returned value is true.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public partial class KR01DEK : AlgorBase
    {
        public void A12()
        {
            T = ReadField(new string[] { "id_ks_velsavik", "id_ks_faz", "id_mg_sprzedaz", "id_ks_kasa_poz", "id_ks_bank_poz" });
            // Default used when all five identifiers are empty and no query runs, so the grid
            // refresh below is skipped.
            B = Tabl(new object[] { false });
            // Only one branch runs: if both id_ks_velsavik and id_ks_faz are filled, only
            // id_ks_velsavik is sent.
            if (!IsEmpty(T[0])) {
                SqlSetCommand(" SELECT Lporz_renum('id_ks_velsavik'::text, :_id_ks_velsavik) ");
                SqlAddParameter("_id_ks_velsavik", T[0]);
                SqlOpenQuery();
                B = ReadSelect();
            }
            else if (!IsEmpty(T[1])) {
                SqlSetCommand(" SELECT Lporz_renum('id_ks_faz'::text, :_id_ks_faz) ");
                SqlAddParameter("_id_ks_faz", T[1]);
                SqlOpenQuery();
                B = ReadSelect();
            }
            else if (!IsEmpty(T[2])) {
                SqlSetCommand(" SELECT Lporz_renum('id_mg_sprzedaz'::text, :_id_mg_sprzedaz) ");
                SqlAddParameter("_id_mg_sprzedaz", T[2]);
                SqlOpenQuery();
                B = ReadSelect();
            }
            else if (!IsEmpty(T[3])) {
                SqlSetCommand(" SELECT Lporz_renum('id_ks_kasa_poz'::text, :_id_ks_kasa_poz) ");
                SqlAddParameter("_id_ks_kasa_poz", T[3]);
                SqlOpenQuery();
                B = ReadSelect();
            }
            else if (!IsEmpty(T[4])) {
                SqlSetCommand("SELECT Lporz_renum('id_ks_bank_poz'::text, :_id_ks_bank_poz) ");
                SqlAddParameter("_id_ks_bank_poz", T[4]);
                SqlOpenQuery();
                B = ReadSelect();
            }

            if (B[0] == true) {
                GridRefresh("KR01DEK");
            }

            // Runs whether or not a query ran or the grid was refreshed.
            d_ksi = Data();
            RefreshCounters();
        }
    }
}
