/*
 * Converts the maximum quantity to cubic metres per second from its unit text and stores it in
 * "m3s", but only while that field is still empty.
 */
namespace QualaTro.Algor.F1.CvKsiegowosc
{
    using System.Windows.Forms;

    public class OPL01Z_m3s: AlgorBase
    {
        public void A01()
        {
            T = ReadField("jmiar_pw","max_ilosc_pw","m3s");

            decimal zero = 0.0M;

            if (IsEmpty(T[2]) && !IsEmpty(T[1]) && !IsEmpty(T[0]) && T[1] != zero)
            {
                decimal m3h = 0.0M;

                // Order matters: "dm3/s" is tested before "m3/s", which it contains. For example,
                // 7200 m3/h gives 2. A unit that matches no test saves zero.
                if (Contains(T[0], "m3/h")) m3h = T[1] / 3600.00M;
                else if (Contains(T[0], "m3/d")) m3h = T[1] / 86400.00M;
                else if (Contains(T[0], "m3/r")) m3h = T[1] / 31536000.00M;
                else if (Contains(T[0], "l/s")) m3h = T[1] / 1000.00M;
                else if (Contains(T[0], "dm3/s")) m3h = T[1] / 1000.00M;
                else if (Contains(T[0], "l/d")) m3h = T[1] / 86400000.00M;
                else if (Contains(T[0], "m3/s")) m3h = T[1] / 1.00M;
                SaveField("m3s", m3h);
            }
        }

    }
}
