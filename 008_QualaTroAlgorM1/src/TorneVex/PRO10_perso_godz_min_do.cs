/*
 * Recomputes "perso_godz_min" from the od and do time fields, but only when the
 * "perso_godz_min_do" value read in A03 differs from the one A01 read earlier, so A01 must run
 * first.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO10_perso_godz_min_do : AlgorBase
    {
        public void A01()
        {
            // TT1 is the baseline value that A03 compares against.
            TT1 = ReadFieldToString("perso_godz_min_do");
        }
        public void A03()
        {
            TT2 = ReadFieldToString("perso_godz_min_do");
            if (!Equals(TT1[0], TT2[0]))
            {
                TGodz = ReadFieldToString("perso_godz_min_od","perso_godz_min_do");
                     sp = Time2Span(TGodz[0], TGodz[1]);
                     czas_m = SpanTotal(sp,"m");
                // A negative minute count gets the "24:0" span added before saving.
                if(czas_m < 0)
                {
                    sp1 = Time2Span(TGodz[0], TGodz[1]);
                    sp2 = Span("24:0");
                    sp = Span2Add(sp1, sp2);
                    SaveField("perso_godz_min", sp);
                }
                else
                    SaveField("perso_godz_min",sp);
            }
        }
    }
}
