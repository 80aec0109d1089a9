using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    //   Umowa zlecenia - b-pdz12 - by HR04BZ
    //   /W123 Umowa zlecenia

    public class HR04BZ_pdz12 : AlgorBase
    {

        /// <summary>
        /// Sets result true only when column 2 of the Slownik1 entry keyed by the field's code
        /// parses to that same code.
        /// </summary>
        public void A02()
        {
            this.T = (object[])base.ReadField2("pdz12");

            s = DTVRead("Slownik1", ToString(T[0]), 2);
            result = (ToInt(s) == ToInt(T[0]));
        }
    }
}
