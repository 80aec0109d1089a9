/*
 * Gives the partial class PRS07SZUKAJ, derived from AlgorBase, a public parameterless constructor.
 */
using QualaTro.Algor.M1.LanraVan;

namespace QualaTro.Algor.M1.LanraVan
{
    public partial class PRS07SZUKAJ : AlgorBase
    {
        /// <summary>
        /// The body is empty, but the base parameterless constructor still runs implicitly.
        /// </summary>
        public PRS07SZUKAJ()
        {
        }
    }
}
