/*
 * Declares a partial AlgorBase subclass holding one untyped field, Gid.
 */
using QualaTro.Algor;
using QualaTro.Algor.M1;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public partial class FASPARAGON:AlgorBase
    {
        /// <summary>
        /// Typed as object, so reading it needs a cast.
        /// </summary>
        object Gid;
    }
}
