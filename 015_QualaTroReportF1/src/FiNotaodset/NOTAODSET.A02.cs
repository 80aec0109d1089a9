/*
 * Prints a closing block: a row labelled "Razem" with kw_ods, the amount in words, and the bank
 * account. It then sets RTF2 parameters and draws the RTF2 block only when druk1 is false.
 */
using System.Data.SqlClient;
using QualaTro.Algor;

using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace QualaTro.Report.F1.FiNotaodset
{
    public partial class NOTAODSET : QualaTro.Algor.ReportBase
    {
        public void A02()
        {
            this.LineMove(-1, "p03");
            this.DruP("p03", "", "", "", "", "", "", "", "");
            this.DruP("p02", "", "", "", "", "", "", "Razem", kw_ods);
            this.LineMove(1, 5);
            this.DruY("e03", "", "Słownie :", Slownie(kw_ods));
            this.DruP("k02", "", "Rachunek bankowy zł  ", kontob);
            // The key "RTF2" + c_kontr is reused as Draw's last argument below, so both must stay
            // identical.
            this.Param("RTF2" + c_kontr, Osoba[0], Osoba[1], ToString(iledni), ToString(iledni));
            abcNADRUK = "B";
            this.A71();
            if (druk1 == false) {
                this.Draw("RTF", 5, 0, 185, 5, "RTF2", "RTF2_POLA", "RTF2" + c_kontr);
            }
            // Runs on every call, so rkw_ods sums kw_ods across calls.
            rkw_ods += kw_ods;
        }

    }
}
