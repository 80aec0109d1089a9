/*
 * Supplies the partial BOCR03SPEC class, derived from AlgorBase, with an empty parameterless
 * constructor.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.OcFunkcje
{
    public partial class BOCR03SPEC : AlgorBase
    {
        /// <summary>
        /// Runs only the implicit parameterless AlgorBase constructor; adds no setup of its own.
        /// </summary>
        public BOCR03SPEC()
        {
        }
    }
}
