/*
 * Declares one part of a partial class derived from AlgorBase, with an empty constructor.
 */
using QualaTro.Algor;
using QualaTro.Algor.F1;

using QualaTro.Algor.F1.ExcelKraty;
using System.Windows.Forms;
using System.Net.Mail;


namespace QualaTro.Algor.F1.ExcelKraty
{
    public partial class KRATYXLSDOW : AlgorBase
    {
        /// <summary>
        /// Does nothing beyond the implicit parameterless AlgorBase constructor call.
        /// </summary>
        public KRATYXLSDOW()
        {
        }
    }
}
