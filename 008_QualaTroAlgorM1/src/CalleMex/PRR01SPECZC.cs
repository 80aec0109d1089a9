using QualaTro.Runtime.Algor;
using QualaTro.Dbase.Inave;
using QualaTro.Diacom.Iqreco;
using System.Windows.Forms;
using QualaTro.Runtime.Algor.Edilib;
using QualaTro.Runtime.Edisys;
using QualaTro.Library.DataStructure;
using QualaTro.Library.Util;
using System.Resources;

namespace QualaTro.Algor.M1.CalleMex
{
	public partial class PRR01SPECZC : AlgorBase
	{
		/// <summary>
		/// Typed as object, so every use must cast; other parts of this partial class share this
		/// field.
		/// </summary>
		private object OCY;
	}
}
