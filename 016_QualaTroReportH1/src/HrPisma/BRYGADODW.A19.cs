/*
 * Prints blank lines by raising p by 5 and drawing an empty string once per line.
 */
namespace QualaTro.Report.H1.HrPisma
{
    /// <summary>
    /// Wydruk BRYGADODW
    /// </summary>
    public partial class BRYGADODW : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Drukowanie pustych wierszy
        /// </summary>
        public void A19()
        {
            int li_17;

            // Runs linie times, so a linie of 3 adds 15 to p; zero or negative draws nothing.
            for (li_17 = 1; li_17 <= linie; li_17 += 1)
            {
                this.p = this.p + 5;
                Draw("STR", "", "Courier New", 10, 0, 0, 0, 0, 0, this.p, 0);
            }
        }
    }
}
