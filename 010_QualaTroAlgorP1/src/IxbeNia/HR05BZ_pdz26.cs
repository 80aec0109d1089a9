/*************** Interpretation of ALGORS source file *********
**     Algor's language interpreter version - 4.45.6056    **
** Do not make modifications in this file - will be lost!!! **
***************************************************************/

using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.P1.IxbeNia
{
    /// <summary>
    /// Algorytm ustalajacy afiliacje w sezonie
    /// </summary>
    public class HR05BZ_pdz26 : AlgorBase
    {

        /// <summary>
        /// Same check as pdz25, applied to field pdz26.
        /// </summary>
        public void A02()
        {
            // The field is expected to come back as an object array with at least one element.
            this.T = ((object[])this.ReadField2("pdz26"));
            this.s = DTVRead("Slownik", this.ToString(T[0]), 2);
            // Compares the looked-up code and the first value as integers, never as text.
            this.result = ((bool)(ToInt(s) == ToInt(T[0])));
        }
    }
}
