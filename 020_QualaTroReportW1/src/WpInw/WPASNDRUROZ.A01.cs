/*
 * Prints one "p03" row from t, adding the difference t[5] minus t[6] and that difference times
 * t[4] rounded to two places, then adds the row's values to running totals.
 */
namespace QualaTro.Report.W1.WpInw
{
    using System.Runtime.CompilerServices;
    using QualaTro.Algor;

    public partial class WPASNDRUROZ : ReportBase
    {
        public void A01()
        {
            DruP("p03", t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[5] - t[6], 
                  Round((t[5] - t[6]) * t[4], 2));
            suma += t[4];
            t2[0] += t[5];
            t2[1] += t[6];
            t2[2] += t[5] - t[6]; 
            // Adds the already rounded product, so this total equals the sum of the printed
            // values; for example 10 minus 4, times 1.5, adds 9.00.
            t2[3] += Round((t[5] - t[6]) * t[4], 2);
        }
    } //~
}
