/*
 * Gives the partial class a parameterless constructor that only runs the base class constructor.
 */
using System.Collections.Concurrent;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.ExcelLorrorix
{
    public partial class XTBTRC : AlgorBase
    {
        public XTBTRC() : base()
        {
        }
    }
}
