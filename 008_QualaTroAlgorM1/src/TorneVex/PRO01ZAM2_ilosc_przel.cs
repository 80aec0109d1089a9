/*
 * Recomputes ilosc when ilosc_przel changes: A01 saves the starting value, and A03 compares it
 * with a later read and, if it differs, multiplies it by the mg_przeliczniki factor.
 */
namespace QualaTro.Algor.M1.TorneVex {
    public class PRO01ZAM2_ilosc_przel : AlgorBase {
        public void A01() {
            TT1 = ReadField("ilosc_przel");
        }
        public void A03() {
            TT2 = ReadField("ilosc_przel", "opera");
            // TT1 comes from A01, so A01 must run first.
            if (!Equals(TT1[0], TT2[0])) {
                T = ReadField("id_mg_przeliczniki", "ilosc_przel", "ilosc");
                il_prz = T[1];
                if (!IsEmpty(T[0])) {
                    SqlSetCommand(@" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ");
                    SqlAddParameterT<long>("id_p", T[0]);
                    SqlOpenQuery();
                    TJmP = ReadSelect();
                    if (!IsSelect) { 
                        TJmP=Tabl(0,0);
                    } else {
                        // A zero or null factor leaves the quantity unconverted; for example, 2.5
                        // times 0.4 gives 1.0.
                        if (TJmP[1] != 0) 
                            il_prz = Round(T[1] * TJmP[1],4);
                    }
                }
                SaveField("ilosc", il_prz);
            }
        }
	}
}
