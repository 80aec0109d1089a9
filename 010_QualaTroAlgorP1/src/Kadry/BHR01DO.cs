/*
 * Part of partial class BHR01DO holding two private object-typed fields.
 */
using System.Data.Common;


namespace QualaTro.Algor.P1.Kadry
{
    public partial class BHR01DO : AlgorBase
    {
        /// <summary>
        /// Typed as object, so any value or null fits.
        /// </summary>
        private object qd_urodzenia;

        private object qd_zmiany;
    }
}
