/*
 * A01 stores a rabat_procent reading in TT1; A03 rereads it with wart2 and, only when the first
 * value differs, recomputes and saves rabat_kwota.
 */
namespace QualaTro.Algor.M1.TorneVex {
	public class PRO01P_rabat_procent : AlgorBase {
	    public void A01() {
	        TT1 = ReadField("rabat_procent");
	    }

	    public void A03() {
	        TT2 = ReadField("rabat_procent", "wart2");
	        if (!Equals(TT1[0], TT2[0]))
	        {
	            T = ReadField2("rabat_procent", "wart2");
	            if (T[0] > 0)
	            {
	                // E.g. T[0]=10, T[1]=200 gives 200 - 20 = 180, rounded to two places.
	                w = Round(T[1] - T[1] * T[0] / (decimal)100, 2);
	                SaveField("rabat_kwota", w);
	            }
	            else
	            {
	                SaveField("rabat_kwota", NULL);
	            }
	        }
	    }
	}
}
