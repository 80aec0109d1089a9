using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    //   Umowa zlecenia - b-pdz13 - by HR04BZ
    //   /W223 Umowa o świadczenie usług
    public class HR04BZ_pdz13 : AlgorBase
    {
        
        /// <summary>
        /// Same check as HR04BZ_pdz12, applied to field pdz13 instead of pdz12.
        /// </summary>
        public void A02()
        {
            this.T = (object[])base.ReadField2("pdz13");

            s = DTVRead("Slownik1", ToString(T[0]), 2);
            result = (ToInt(s) == ToInt(T[0]));
        }
    }
}
