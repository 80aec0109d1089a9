/*
 * Adds to the partial report class a method that zeroes p2.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.SoltaRen
{
    public partial class BTR01DDRU : ReportBase

    {
        public void A02()
        {
            this.p2 = 0;
        }
    }
}
