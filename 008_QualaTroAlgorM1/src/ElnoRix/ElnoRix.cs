/*
 * Computes godz_ilosc from the godz_od and godz_do fields. PKPOPERATOR_godz_od and
 * PKPOPERATOR_godz_do do no work of their own: they call RunAlgor with "PKPOPERATOR_godz" and 3,
 * so both reach this same calculation.
 */
using System;
using QualaTro;
using System.Linq.Expressions;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.ElnoRix
{
    public class PKPOPERATOR_godz : AlgorBase
    {
        public void A03()
        {
            TGodz = ReadFieldToString("godz_od", "godz_do");
            sp = Time2Span(TGodz[0], TGodz[1]);
            czas_m = SpanTotal(sp, "m");
            // A negative minute total gets Span("24:0") added to the span before it is saved. Any
            // other total saves the span unchanged.
            if (czas_m < 0)
            {
                sp1 = Time2Span(TGodz[0], TGodz[1]);
                sp2 = Span("24:0");
                
                sp = Span2Add(sp1, sp2);

                SaveField("godz_ilosc", sp);

                return;
            }

            SaveField("godz_ilosc", sp);
        }
    }

    public class PKPOPERATOR_godz_do : AlgorBase
    {
        public void A03()
        {
            RunAlgor("PKPOPERATOR_godz", 3);
        }
    }

    public class PKPOPERATOR_godz_od : AlgorBase
    {
        public void A03()
        {
            RunAlgor("PKPOPERATOR_godz", 3);
        }
    }
}
