/*
 * Prints a blank p03 line and a p02 line labelled "Razem" with the four kw_ values, then adds
 * those values into the rkw_ totals.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.FiSaldaGrid
{
	public partial class BFR06DRU2 : ReportBase
	{
		public void A12 ()
		{
			Odbiorca = Tabl ("", "", "", "", "", "", "", "", "");
			LineMove(-1,"p03");

			DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
			DruP("p02", "", "", "", "", "Razem", "", kw_nal,kw_nalw,kw_zob,kw_zobw);

			// The rkw_ fields keep a running sum of kw_ across every call of A12, since A12 does
			// not reset them.
			rkw_nal= rkw_nal+ kw_nal;
			rkw_zob= rkw_zob+ kw_zob;
			rkw_nalw= rkw_nalw+ kw_nalw;
			rkw_zobw= rkw_zobw+ kw_zobw;
		}
	}
}
