using System;
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.ElnoRix
{
    /// <summary>
    ///     Wylicza ilość godzin w oparciu o poranek i wieczór
    /// </summary>
    public class PKPTACHO_godz : AlgorBase
    {
        /// <summary>
        ///     Przelicza dane godzinowe na ilośc godzin
        /// </summary>
        public void A03()
        {
            TGodz = ReadFieldToString("godz_od", "godz_do");

            sp = Time2Span(TGodz[0], TGodz[1]);
            czas_m = SpanTotal(sp, "m");

            // A negative minute total means the end time falls past midnight, e.g. 22:00 to 06:00
            // gives -16 h.
            if (czas_m < 0)
            {
                sp1 = Time2Span(TGodz[0], TGodz[1]);
                sp2 = Span("24:0");
                // Adding 24 hours turns the overnight span into hours worked: -16 h + 24 h = 8 h.
                sp = Span2Add(sp1, sp2);
                SaveField("godz_ilosc", sp);
            }
            else
                SaveField("godz_ilosc", sp);
        }
    }
}
