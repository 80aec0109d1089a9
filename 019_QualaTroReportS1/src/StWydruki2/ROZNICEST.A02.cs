/*
 * Builds a "Grupa" heading from grup and prints it with DruP, passes BW1, BU1, PW1 and PU1 to
 * DTVDru under column maps in tm, then removes them and increments lg.
 */
#pragma warning disable 109,108,219,168
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki2
{
	public partial class ROZNICEST : ReportBase
	{
		public void A02()
		{
			base.gr = "Grupa " + (base.grup);
			DruP("p05", "", gr, "", "", "", "", "", "", "", "", "");
			LineMove(-1, "p05");
			tm = Tabl(-1,-1,-1,-1,2,3,4,5,-1,-1,-1);
			DTVDru("BW1", "p05", "tm");
			DTVDru("BU1", "p06", "tm");
			// Unlike the B tables, whose map keeps positions 2–5, the P tables also keep position
			// 6.
			tm = Tabl(-1,-1,-1,-1,2,3,4,5,6,-1,-1);
			DTVDru("PW1", "p05", "tm");
			DTVDru("PU1", "p06", "tm");
			DTVRemove("BW1");
			DTVRemove("BU1");
			DTVRemove("PW1");
			DTVRemove("PU1");
			lg += 1;
		}
	}
}
