using QualaTro.Algor;
using System.Linq;
using Microsoft.CSharp.RuntimeBinder;
using System.Dynamic;
using System.Security;
using System.Security.Cryptography;

namespace QualaTro.Algor.P1.IxbeNia
{
    /// <summary>
    /// Naziwa: Wlasnej pracownik
    /// Opis: Wlasnej pracownik
    /// </summary>
    public class HR05V2BZ_pdz25 : AlgorBase
    {
        /// <summary>
        /// Main (derived from XML in pdz25
        /// </summary>
        public void A02()
        {
            //begin assignment
            //w1
            T = ReadField2("pdz25");
            //s1
            //begin 2: (s1/w1)
            //w1
            s = DTVRead("Slownik", ToString(T[0]), 2);
            //s1
            //zadzw. przerwij
            //begin assignment
            //w0
            result =((ToInt(s) == ToInt(T[0])));
            //s0
            //zadzw. przerwij
        }
    }
}
