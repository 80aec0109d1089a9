/*
 * Declares one part of the partial class KP08, which derives from AlgorBase.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public partial class KP08 : AlgorBase
    {
        /// <summary>
        /// Its body is empty, so it adds nothing beyond the implicit call to AlgorBase's
        /// parameterless constructor.
        /// </summary>
        public KP08()
        {
        }
    }
}
