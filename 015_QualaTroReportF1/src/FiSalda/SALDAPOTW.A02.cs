/*
 * Closes one block: prints a "Razem" row from kw_nal and kw_zob, adds both to running totals,
 * writes them in words, then calls A71 and draws an RTF2 section unless druk1 is true.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiSalda
{
    

        public partial class SALDAPOTW: ReportBase
        {
            public void A02()
            {
                LineMove(-1, "p03");
                DruP("p03", "", "", "", "", "", "", "", "");
                DruP("p02", "", "", "", "", "Razem", "", kw_nal, kw_zob);
                LineMove(1, 5);

                rkw_nal = rkw_nal + kw_nal;
                rkw_zob = rkw_zob + kw_zob;
                // n_z of "Z" skips the receivables line and "N" skips the liabilities line; any
                // other value prints both.
                if (n_z != "Z")
                    DruY("e03", "Słownie należności  :", "", Slownie(kw_nal));
                if (n_z != "N")
                    DruY("e03", "Słownie zobowiązania:", "", Slownie(kw_zob));
                abcNADRUK = "B";

                A71();

                if (druk1 == false)
                {
                    Param("RTF2" + c_kontr, Osoba[0], Osoba[1]);
                    Draw("RTF", 5, 0, 185, 5, "RTF2", "RTF2_POLA", "RTF2" + c_kontr);
                }
            }

        }
}
