/*
 * Gives the partial class an empty parameterless constructor.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.DalmeLor
{
    public partial class PKPREJ2SPEC : AlgorBase
    {
        /// <summary>
        /// Implicitly runs AlgorBase's parameterless constructor first.
        /// </summary>
        public PKPREJ2SPEC() { }
    }
}
