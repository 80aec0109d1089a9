/*
 * Prints a block's closing Razem row, the amounts spelled out and the bank accounts, then sets up
 * the RTF2 section and adds the block's four amounts to the rkw_ running totals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiNotaodsEuro
{
    public partial class NOTAODSETW : ReportBase
    {
        public void A02()
        {
            LineMove(-1, "p03");
            DruP("p03", "", "", "", "", "", "", "", "");
            DruP("p02", "", "", "", "", "", "Razem", kw_zap, kw_ods, kw_zap2, kw_ods2);
            LineMove(1, 5);
            // The złoty lines depend on druk_zl, while the lines in currency wal always print.
            if (druk_zl)
            {
                DruY("e03", "", "Słownie zł.", Slownie(kw_ods));
            }
            DruY("e03", "", "Słownie " + wal, SlownieW(kw_ods2, wal, "/100"));
            LineMove(1, 3);
            if (druk_zl)
                DruP("k02", "", "Rachunek bankowy zł  ", kontob);

            DruP("k02", "", "Rachunek bankowy " + wal, kontobw);
            // The key "RTF2" + c_kontr must match the last argument passed to Draw below.
            Param("RTF2" + c_kontr, Osoba[0], Osoba[1], ToString(iledni));
            abcNADRUK = "B";
            A71();
            if (druk1 == false)
            {
                Draw("RTF", 5, 0, 185, 5, "RTF2", "RTF2_POLA", "RTF2" + c_kontr);
            }
            rkw_zap = rkw_zap + kw_zap;
            rkw_zap2 = rkw_zap2 + kw_zap2;
            rkw_ods = rkw_ods + kw_ods;
            rkw_ods2 = rkw_ods2 + kw_ods2;
        }
    }
}
