/*
 * Declares a partial AlgorBase subclass whose body here is one empty constructor.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public partial class IMPORTSKP : AlgorBase
   {
        /// <summary>
        /// The body is empty, but AlgorBase's parameterless constructor still runs implicitly
        /// first.
        /// </summary>
        public IMPORTSKP()
        {
        }
    }
}
