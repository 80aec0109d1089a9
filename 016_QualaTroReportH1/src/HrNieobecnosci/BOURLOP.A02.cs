/*
 * Prints the report's closing total rows through DruP, each built from the count, hour and minute
 * groups of t2, t3 or t4.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

using QualaTro.Algor;

namespace QualaTro.Report.H1.HrNieobecnosci
{
	public partial class BOURLOP : ReportBase
	{
		public void A02()
		{
			// Minutes past 60 carry into the hours: with integer values, 135 minutes adds 2 hours
			// and prints 15.
			DruP("p03", "", "", "Razem Podstawowy", "", "", "",
				t2[6], t2[7] + t2[8] / 60, t2[8] % 60,
				t2[9], t2[10] + t2[11] / 60, t2[11] % 60,
				t2[12], t2[13] + t2[14] / 60, t2[14] % 60);

            // The t3 row appears only when fl_b is set.
            if (fl_b)
                DruP("p03", "", "", "Razem Free", "", "", "",
                    t3[6], t3[7] + t3[8] / 60, t3[8] % 60,
                    t3[9], t3[10] + t3[11] / 60, t3[11] % 60,
                    t3[12], t3[13] + t3[14] / 60, t3[14] % 60);

            DruP("p03", "", "", "Ogółem", "", "", "",
                t4[6], t4[7] + t4[8] / 60, t4[8] % 60,
                t4[9], t4[10] + t4[11] / 60, t4[11] % 60,
                t4[12], t4[13] + t4[14] / 60, t4[14] % 60);

        }
    }
}
