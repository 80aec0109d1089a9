/*
 * Gives this partial class a public constructor that takes no arguments.
 */
namespace QualaTro.Algor.M1.CvSprzedaz
{
    public partial class SR01POZ_id_mg_lp_fas: AlgorBase
    {
        /// <summary>
        /// The body is empty, so only the implicit base-constructor call runs.
        /// </summary>
        public SR01POZ_id_mg_lp_fas()
        {

        }
    }
}
