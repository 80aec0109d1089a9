/*************** Interpretation of ALGORS source file *********
**     Algor's language interpreter version - 4.45.6056    **
** Do not make modifications in this file - will be lost!!! **
***************************************************************/

using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.P1.IxbeNia
{
    /// <summary>
    /// Wyswietl haslo
    /// </summary>
    public class HR05BZ_pdz25 : AlgorBase
    {

        /// <summary>
        /// Compares the dictionary code found for the field's first value with that value itself,
        /// both as whole numbers.
        /// </summary>
        public void A02()
        {
            this.T = ((object[])this.ReadField2("pdz25"));
            // The looked-up code is read from the "Slownik" dictionary, keyed by the first value
            // in text form.
            this.s = DTVRead("Slownik", this.ToString(T[0]), 2);
            // The result is true only when both numbers match.
            this.result = ((bool)(ToInt(s) == ToInt(T[0])));
        }
    }
}
