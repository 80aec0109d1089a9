/*
 * Warns when the year or month of the first element of the "data" field differs from rokKal and
 * mcKal.
 */
namespace QualaTro.Algor.N1.CvNarzedziownia
{
    public class NR01_data : AlgorBase
    {
        public void A02()
        {
            TGr = (object[])ReadField("data");
            r = rokKal;
            m = mcKal;
            rg = Year(ToString(TGr[0]));
            mg = Month(ToString(TGr[0]));
            // A year mismatch or a month mismatch alone is enough to show the message.
            if (r != rg || m != mg)
            {
                ShowM("Data dokumentu jest niezgodna z miesiącem obliczeniowym!", "Narzędziownia", 0, 2);
            }
        }
    }
}
