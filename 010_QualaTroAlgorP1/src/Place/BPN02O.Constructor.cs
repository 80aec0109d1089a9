/*
 * Gives this partial class a parameterless constructor with an empty body.
 */
using System.Dynamic;

namespace QualaTro.Algor.P1.Place
{
    public partial class BPN02O : AlgorBase
    {
        /// <summary>
        /// Only the implicit call to AlgorBase's parameterless constructor runs here.
        /// </summary>
        public BPN02O()
        {
        }
    }
}
