/*
 * Converts a flow value to cubic metres per second when the m3s field is still empty, using the
 * unit text to choose a divisor, and saves the result back to m3s.
 */
namespace QualaTro.Algor.F1.CvKsiegowosc
{
    public class OPL01_m3s : AlgorBase
    {
        public void A01()
        {
            T = ReadField("jmiar_pw", "max_ilosc_pw", "m3s");
            decimal zero = 0.0m;

            // Runs only when m3s is empty and the unit and a nonzero value are both present, so an
            // existing m3s is never overwritten.
            if (IsEmpty(T[2]) && !IsEmpty(T[1]) && !IsEmpty(T[0]) && T[1] != zero)
            {
                decimal m3s = 0.0m;

                if (Contains(T[0], "m3/h"))
                {
                    // For example, 7200 m3/h divided by 3600 gives 2 m3/s.
                    m3s = T[1] / 3600.00m;
                }
                else if (Contains(T[0], "m3/d"))
                {
                    m3s = T[1] / 86400.00m;
                }
                else if (Contains(T[0], "m3/r"))
                {
                    // The divisor is a 365-day year in seconds.
                    m3s = T[1] / 31536000.00m;
                }
                else if (Contains(T[0], "l/s"))
                {
                    m3s = T[1] / 1000.00m;
                }
                else if (Contains(T[0], "dm3/s"))
                {
                    m3s = T[1] / 1000.00m;
                }
                else if (Contains(T[0], "l/d"))
                {
                    m3s = T[1] / 86400000.00m;
                }
                else if (Contains(T[0], "m3/s"))
                {
                    // This is tested after dm3/s, because "dm3/s" also contains "m3/s" and would
                    // otherwise be divided by 1.
                    m3s = T[1] / 1.00m;
                }

                // An unrecognised unit leaves m3s at 0, and that 0 is saved.
                SaveField("m3s", m3s);
            }
        }
    }
}
