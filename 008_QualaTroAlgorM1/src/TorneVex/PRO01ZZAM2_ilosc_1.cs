/*
 * Recalculates the stored quantity "ilosc" through a database function whenever "ilosc_1" changes,
 * unless the order's register is STA. A01 must run before A03, since A03 compares against the
 * value A01 saved.
 */
namespace QualaTro.Algor.M1.TorneVex {
    public class PRO01ZZAM2_ilosc_1: AlgorBase {
        public void A01() {
            // Keeps the value from before editing so A03 can tell whether it changed.
            TT1 = ReadField("ilosc_1");
        }
        public void A03() {
            R = ReadFieldPanel("PRO01ZZAM1", "id_mg_zam_rejestry");
            SqlSetCommand(" SELECT rejestr FROM mg_zam_rejestry WHERE id = :id_r "); SqlAddParameter("id_r", R[0]);
            SqlOpenQuery();
            TR = ReadSelect(0);
            // Orders in the STA register do not get the recalculation.
            if (TR[0] == "STA") return;
            TT2 = ReadField("ilosc_1", "id_mg_jmiar", "x_1");
            if (Equals(TT1[0], TT2[0])) return;
            // An emptied quantity leaves ilosc unchanged.
            if (IsEmpty(TT2[0])) return;
            SqlSetCommand(" SELECT produkcja.zamowienie_licz_ilosc(:_i::text,:_x::text,:_jm::text) ");
            SqlAddParameterT<string>("_i", TT2[0]);
            SqlAddParameterT<string>("_jm", TT2[1]);
            SqlAddParameterT<string>("_x", TT2[2]);
            SqlOpenQuery();
            D = ReadSelect(0);
            SaveField("ilosc", D[0]);
        }
    }
}
