/*
 * Prints one p11 row from t, netto, vat and brutto, and steps back a p11 line when druk_rab is off
 * and t[7] and t[9] are blank; then either A61 runs or w11 prints.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaSql
{
	public partial class GFAKTURASQL : ReportBase
	{
		public void A49()
		{
			// Only c_wers equal to 1 calls A61; any other value, including 0, prints w11 with t[8]
			// instead.
			if (c_wers == 1)
			{
				DruP("p11", t[5], t[7], t[9], t[10], t[11], t[12], t[13], t[14], netto, t[16], vat, brutto);
				if (!TKlient["druk_rab"] && IsEmpty(Trim(t[9])) && IsEmpty(Trim(t[7])))
				{
					LineMove(-1, "p11");
				}
				A61();
			}
			else
			{
				DruP("p11", t[5], t[7], t[9], t[10], t[11], t[12], t[13], t[14], netto, t[16], vat, brutto);
				if (!TKlient["druk_rab"] && IsEmpty(Trim(t[9])) && IsEmpty(Trim(t[7])))
				{
					LineMove(-1, "p11");
				}
				DruY("w11", "", t[8]);
			}
		}
	}
}
