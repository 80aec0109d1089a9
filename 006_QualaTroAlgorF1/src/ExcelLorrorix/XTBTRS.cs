/*
 * Partial class deriving from AlgorBase, with an empty public parameterless constructor.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.ExcelLorrorix
{
    public partial class XTBTRS : AlgorBase
    {
        public XTBTRS()
        {
        }
    }
}
