using System;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.ElnoRix
{
    /*
     * Terminy zatrudnienia (PKPREJ2)
     * 023202 Wyliczenie ilości godzin w rejestracji terminu zatrudnienia
     */
    public class PKPREJ2_godz : AlgorBase
    {
        /// <summary>
        /// Computes the worked hours from godz_od and godz_do and writes the same span into
        /// godz_ilosc and godz_pracy_ogolem, so both fields always agree.
        /// </summary>
        public void A03()
        {
            TGodz = ReadFieldToString("godz_od", "godz_do");
            sp = Time2Span(TGodz[0], TGodz[1]);
            czas_m = SpanTotal(sp, "m");
            // A negative span means the shift crosses midnight.
            if (czas_m < 0)
            {
                sp1 = Time2Span(TGodz[0], TGodz[1]);
                // Adding 24 hours turns the negative span into the real duration, e.g. 22:00 to
                // 06:00 gives -16:00, plus 24:00 gives 8:00.
                sp2 = Span("24:0");
                sp = Span2Add(sp1, sp2);
                SaveField("godz_ilosc", sp, "godz_pracy_ogolem", sp);
            }
            else
                SaveField("godz_ilosc", sp, "godz_pracy_ogolem", sp);
        }
    }


    /*
     * Terminy zatrudnienia (PKPREJ2)
     * 023203 Wyliczenie ilości godzin w rejestracji terminu zatrudnienia
     */
    public class PKPREJ2_godz_do : AlgorBase
    {
        public void A03()
        {
            // Editing godz_do reruns the shared calculation.
            RunAlgor("PKPREJ2_godz", 3);
        }
    }


    /*
     * Terminy zatrudnienia (PKPREJ2)
     * 023201 Wyliczenie ilości godzin w rejestracji terminu zatrudnienia
     */
    public class PKPREJ2_godz_ilosc : AlgorBase
    {
        public void A03()
        {
            RunAlgor("PKPREJ2_godz", 3);
        }
    }


    /*
     * Terminy zatrudnienia (PKPREJ2)
     * 023200 Wyliczenie ilości godzin w rejestracji terminu zatrudnienia
     */
    public class PKPREJ2_godz_od : AlgorBase
    {
        public void A03()
        {
            RunAlgor("PKPREJ2_godz", 3);
        }
    }
}
