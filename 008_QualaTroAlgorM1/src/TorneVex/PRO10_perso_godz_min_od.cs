/*
 * Saves the time span between the perso_godz_min_od and perso_godz_min_do fields into
 * perso_godz_min, but only if perso_godz_min_od changed. A01 must run first to capture the earlier
 * value in TT1.
 */
using System;
using System.Windows.Forms;



namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO10_perso_godz_min_od : AlgorBase
    {
        public void A01()
        {
            TT1 = ReadFieldToString("perso_godz_min_od");
        }

        public void A03() { 
            TT2 = ReadFieldToString("perso_godz_min_od");
            if (!Equals(TT1[0], TT2[0]))
            {
                TGodz = ReadFieldToString("perso_godz_min_od", "perso_godz_min_do");
                sp = Time2Span(TGodz[0], TGodz[1]);
                czas_m =  SpanTotal(sp, "m");
                // A negative minute total gets the 24:0 span added before saving, and the return
                // skips the save below.
                if (czas_m < 0)
                {
                    sp1 = Time2Span(TGodz[0], TGodz[1]);
                    sp2 = Span("24:0");
                    sp = Span2Add(sp1, sp2);
                    SaveField("perso_godz_min", sp);
                    return;
                }
                SaveField("perso_godz_min", sp);
            }
        }
    }
}
