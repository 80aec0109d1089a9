/*
 * Gives the partial class DBFIMP, derived from AlgorBase, an empty public parameterless
 * constructor.
 */
using System.Windows.Forms;
namespace QualaTro.Algor.F1.KsDbf
{
#region DBF Asistence classes 2009-11-21
    public partial class DBFIMP:AlgorBase
    {
        public DBFIMP() { }
	}
    #endregion

}
