
/*
 * Passes this instance to RunAlgor with argument 3, choosing the algorithm by toolstrip value
 * SEZR01_d_dowodu.
 */
namespace QualaTro.Algor.A1.CvSekretariat
{
	#region class SEKPFZ_d_dowodu
	public class SEKPFZ_d_dowodu : AlgorBase
	{
		public void A03 ()
		{RunAlgor(this,GetToolStripValue(@"SEZR01",@"SEZR01_d_dowodu"),3);
		}
	}
#endregion

}
