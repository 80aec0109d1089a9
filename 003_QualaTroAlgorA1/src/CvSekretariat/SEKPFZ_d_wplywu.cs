
/*
 * Passes this instance to RunAlgor with argument 3, choosing the algorithm by toolstrip value
 * SEZR01_d_wplywu.
 */
namespace QualaTro.Algor.A1.CvSekretariat
{
	#region class SEKPFZ_d_wplywu
	public class SEKPFZ_d_wplywu : AlgorBase
	{
		public void A03 ()
		{RunAlgor(this,GetToolStripValue(@"SEZR01",@"SEZR01_d_wplywu"),3);
		}
	}
#endregion

}
