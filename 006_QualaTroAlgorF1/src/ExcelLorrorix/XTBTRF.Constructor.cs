/*
 * Supplies a public parameterless constructor for this part of the class.
 */
using Microsoft.Win32;

namespace QualaTro.Algor.F1.ExcelLorrorix
{
    public partial class XTBTRF : AlgorBase
    {
        /// <summary>
        /// The body is empty, so it adds no setup beyond the base constructor call.
        /// </summary>
        public XTBTRF()
        {
        }
    }
}
