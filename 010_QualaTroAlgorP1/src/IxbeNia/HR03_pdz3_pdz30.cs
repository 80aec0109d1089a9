/*
 * Both classes read a field ("pdz3" or "pdz30"), look up its first value in "Slownik2", and set
 * result to whether both compare equal as integers.
 */
namespace QualaTro.Algor.P1.IxbeNia {
    public class HR03_pdz3 : AlgorBase {
        public void A02() {
            T = ReadField2("pdz3");
            s = DTVRead(@"Slownik2", ToString(T[0]), 2);
            result = ToInt(s) == ToInt(T[0]);
        }
    }

    public class HR03_pdz30 : AlgorBase {
        public void A02() {
            T = ReadField2("pdz30");
            s = DTVRead(@"Slownik2", ToString(T[0]), 2);
            result = ToInt(s) == ToInt(T[0]);
        }
    }
}
