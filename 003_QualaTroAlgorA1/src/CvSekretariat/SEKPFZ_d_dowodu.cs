using Eden.Albator;
using Eden.Albator.Lib;
using AlbaSqlLib;
using Eden.Albator.Utl;
using Eden.Albator.Utl.SE;
using QualaTro.Common;
using QualaTro.Common.Srv;
using Eden.Sql;
using AlbaTypes;

namespace QualaTro.Algor.A1.CvSekretariat
{
	#region class SEKPFZ_d_dowodu
	public class SEKPFZ_d_dowodu : AlgorBase
	{
		/// <summary>
		/// Runs the print set under SEZR01_d_dowodu in the SEZR01 menu, ordered by document date.
		/// </summary>
		public void A03 ()
		{RunAlgor(this,GetToolStripValue(@"SEZR01",@"SEZR01_d_dowodu"),3);
		}
	}
#endregion

}
