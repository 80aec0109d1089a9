// ReSharper disable CanBeReplacedWithTryCastAndCheckForNull

namespace QualaTro.Report.S1.StPlan
{
    public partial class PLANAM1 : QualaTro.Algor.ReportBase
    {
        #region Work

        public void A01()
        {
            /*
            WYDRUK NA WSPOLNYM PIERWIASTKU GRUP
            */

            lp += 1;
            // lp counts calls to A01, so the p05 line with t1[15] is printed only when lp first
            // reaches 1, before any p03 row.
            if (lp == 1)
            {
                FormatDruk("p05", !analit);
                DruP("p05", t1[15], "", "", "", "", "", "", "", "");
            }

            FormatDruk("p03", szczegol);
            DruP("p03", t1[1], t1[2], t1[12], t1[6], t1[7], t1[9], t1[10], t1[11], 0);
            // The same four values t1[7], t1[9], t1[10] and t1[11] go to four targets: GRUPA and
            // GRUPAALL take t1[19] and t1[12] as labels in opposite order, and the RAZEM targets
            // use the fixed label "Razem".
            DTVAdd("GRUPA", ToString(t1[19]), ToString(t1[12]), t1[7], t1[9], t1[10], t1[11]);
            DTVAdd("GRUPARAZEM", "Razem", t1[7], t1[9], t1[10], t1[11]);
            DTVAdd("GRUPAALL", ToString(t1[12]), ToString(t1[19]), t1[7], t1[9], t1[10], t1[11]);
            DTVAdd("GRUPAALLRAZEM", "Razem", t1[7], t1[9], t1[10], t1[11]);
        }

        #endregion
    }
}
