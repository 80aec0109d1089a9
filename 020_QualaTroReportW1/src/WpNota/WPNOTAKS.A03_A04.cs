/*
 * Fills the report's shared fields from tt, then calls RunAlgor with 10 or -1 depending on tt[6].
 */
using QualaTro.Algor;

namespace QualaTro.Report.W1.WpNota
{
    public partial class WPNOTAKS : ReportBase
    {
        #region Wp-metode V1.1

        public void A03()
        {
            d_data = tt[10];
            nr_f = ToString(tt[31]) + "/" + tt[8] + "/" + ToString(tt[9]);
            opis = tt[30] + "  " + tt[5];
            // Without the tt[6] flag, opis drops the tt[30] prefix.
            if (tt[6] != true) opis = tt[5];

            RunAlgor(tt[6] ? 10 : -1);
        }

        #endregion Wp-metode V1.1

        #region Wp-metode V1.1

        public void A04()
        {
            d_data = data;
            nr_f = tt[8];
            // Reverse of A03: 10 only when tt[6] is false.
            RunAlgor(tt[6] ? -1 : 10);
        }

        #endregion Wp-metode V1.1
    }
}
