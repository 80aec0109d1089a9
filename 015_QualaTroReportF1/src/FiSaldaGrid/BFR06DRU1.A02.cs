/*
 * Closes one block of the report. It prints an emptied p03 row and a p02 row with kw_nal and
 * kw_zob, adds Slownie lines for each non-zero amount, and sets abcNADRUK before calling A71. It
 * draws RTF2 only when druk1 is false, then adds both amounts to the running sums.
 */
using QualaTro.Algor;
using System.Dynamic;

namespace QualaTro.Report.F1.FiSaldaGrid
{
    public partial class BFR06DRU1 : ReportBase
    {

        public void A02()
        {
            LineMove(-1, "p03");
            DruP("p03", "", "", "", "", "", "", "", "");
            DruP("p02", "", "", "", "", "Razem", "", kw_nal, kw_zob);
            LineMove(1, 2);
            if (kw_nal !=0)
            {
                LineMove(1, 3);
                DruY("e03", "", "Słownie należności. :", Slownie(kw_nal));
            }
            if (kw_zob != 0)
            {
                LineMove(1, 3);
                DruY("e03", "", "Słownie zobwiązania. :", Slownie(kw_zob));
            }
            // The kontob line needs both a non-zero kw_nal and a non-empty kontob.
            if (kw_nal != 0 && kontob != "")
            {
                LineMove(1, 3);
                DruP("k02", "", "Rachunek bankowy", kontob);
            }

            abcNADRUK = "B";
            A71();

            if (druk1 == false)
            {
                Param("RTF2" + c_kontr, Osoba[0], Osoba[1], kontob, kontob);
                Draw("RTF", 5, 0, 185, 5, "RTF2", "RTF2_POLA", "RTF2" + c_kontr);
            }

            // These totals carry across calls: with rkw_nal at 100 and kw_nal at 50, rkw_nal
            // becomes 150.
            rkw_nal = rkw_nal + kw_nal;
            rkw_zob = rkw_zob + kw_zob;
        }
    }
}
