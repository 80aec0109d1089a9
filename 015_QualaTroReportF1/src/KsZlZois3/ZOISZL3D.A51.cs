/*
 * When view Q has rows, builds view R from it, adds R's table into the running total ty, then
 * removes R.
 */
namespace QualaTro.Report.F1.KsZlZois3
{
	using QualaTro.Algor;

	public partial class ZOISZL3D : ReportBase
	{
		public void A51()
		{
			if( DTVCount("Q") > 0 )
			{
				fl_r = true;
				DTVDruQkorBO("Q",p127,TQ,"R,-1,14,15,4,5,6,7,8,9,10,11,12,13",c5,c6);
				fl_r = false;

				tx = DTVTabl("R","_");

				ty = TablSum(ty,tx);

				DTVRemove("R");
			}
		}
	}
}
