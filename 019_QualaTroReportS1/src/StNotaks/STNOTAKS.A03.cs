/*
 * Builds the number, description and date fields for the current row from tt, with formats chosen
 * by the flag in tt[34]. Non-analytic rows flagged "2" call A10 only when tt[29] differs from d0,
 * the previous row's value. All other rows go to RunAlgor with 10 or -1.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.StNotaks
{
    public partial class STNOTAKS : ReportBase
    {        
        public void A03()
        {
            // With no rows counted in ts, the method returns before any field or d0 changes.
            if (TablCount(ts) < 1) return;

            opisd = tt[5];
            d_data = tt[31];

            if (tt[34] == "1")
            {
                nr_f = tt[7] + "/" + tt[9];
                opis = tt[5];
                // Flag "1" replaces the date taken from tt[31] with data.
                d_data = data;
            }
            else
            {
                nr_f = tt[29] + "/" + ToString(tt[30]) + "/" + ToString(tt[25]);
                opisd = tt[29] + "/ " + tt[9];
                opis = tt[5] + "/" + tt[9];
            }

            analitycznie = tt[6] ? true : false;

            if (tt[34] == "2" && analitycznie == false)
            {
                if (d0 != tt[29])
                {
                    nr_f = tt[29] + "/" + ToString(tt[26]) + "/" + ToString(tt[25]);
                    opisd = tt[5];
                    opis = tt[7] + " - " + tt[5];
                    A10();
                }
            }
            else
                RunAlgor(tt[6] ? 10 : -1);

            // Recorded after either branch, so the next call compares against this row's tt[29].
            d0 = tt[29];
        }
    }
}
