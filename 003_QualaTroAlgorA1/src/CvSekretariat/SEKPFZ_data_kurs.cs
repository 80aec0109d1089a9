
/*
 * Passes this instance to RunAlgor with argument 3, the algorithm being chosen by toolstrip value
 * SEZR01_data_kurs.
 */
namespace QualaTro.Algor.A1.CvSekretariat
{
	#region class SEKPFZ_data_kurs
	public class SEKPFZ_data_kurs : AlgorBase
	{
		public void A03 ()
		{RunAlgor(this,GetToolStripValue(@"SEZR01",@"SEZR01_data_kurs"),3);
		}
	}
#endregion

}
