/*
 * Builds one printed row from the groups in t: each of the eight time spans in t[4] is combined
 * via Span2AddX into two running sets, sp_ and SP_. Each span is then rewritten in place as an
 * hours.minutes decimal. The row is assembled from t[0], t[1], t[2], the values from t[3] and the
 * converted spans, and printed under "p01".
 */
using QualaTro.Algor;
 
namespace QualaTro.Report.M1.SprzetTransp
{
    public partial class SITGODZPR : ReportBase
    {
        public void A01()
        {
            Tdni = t[3];  Traz = t[4];  TRaz = t[4];
            gr = t[0];
            // These must run before the conversion below, because afterwards Traz holds decimals
            // instead of spans.
            sp_ile = Span2AddX(ToString(sp_ile), ToString(Traz[0]));
            sp_100 = Span2AddX(ToString(sp_100), ToString(Traz[1]));
            sp_050 = Span2AddX(ToString(sp_050), ToString(Traz[2]));
            sp_szk = Span2AddX(ToString(sp_szk), ToString(Traz[3]));
            sp_dyz = Span2AddX(ToString(sp_dyz), ToString(Traz[4]));
            sp_noc = Span2AddX(ToString(sp_noc), ToString(Traz[5]));
            sp_nor = Span2AddX(ToString(sp_nor), ToString(Traz[6]));
            sp_szk_sw = Span2AddX(ToString(sp_szk_sw), ToString(Traz[7]));
            // The SP_ set receives the same eight spans as the sp_ set.
            SP_ile = Span2AddX(ToString(SP_ile), ToString(Traz[0]));
            SP_100 = Span2AddX(ToString(SP_100), ToString(Traz[1]));
            SP_050 = Span2AddX(ToString(SP_050), ToString(Traz[2]));
            SP_szk = Span2AddX(ToString(SP_szk), ToString(Traz[3]));
            SP_dyz = Span2AddX(ToString(SP_dyz), ToString(Traz[4]));
            SP_noc = Span2AddX(ToString(SP_noc), ToString(Traz[5]));
            SP_nor = Span2AddX(ToString(SP_nor), ToString(Traz[6]));
            SP_szk_sw = Span2AddX(ToString(SP_szk_sw), ToString(Traz[7]));
            // For example, 7 h 5 m gives "7" + "." + "05", which is 7.05, so the fraction counts
            // minutes, not hundredths; without PadLeft it would read 7.5.
            Traz[0] = ToDecimal(ToString(SpanToX(Traz[0], "h")) + "." + ToString(SpanToX(Traz[0], "m")).PadLeft(2, '0'));
            Traz[1] = ToDecimal(ToString(SpanToX(Traz[1], "h")) + "." + ToString(SpanToX(Traz[1], "m")).PadLeft(2, '0'));
            Traz[2] = ToDecimal(ToString(SpanToX(Traz[2], "h")) + "." + ToString(SpanToX(Traz[2], "m")).PadLeft(2, '0'));
            Traz[3] = ToDecimal(ToString(SpanToX(Traz[3], "h")) + "." + ToString(SpanToX(Traz[3], "m")).PadLeft(2, '0'));
            Traz[4] = ToDecimal(ToString(SpanToX(Traz[4], "h")) + "." + ToString(SpanToX(Traz[4], "m")).PadLeft(2, '0'));
            Traz[5] = ToDecimal(ToString(SpanToX(Traz[5], "h")) + "." + ToString(SpanToX(Traz[5], "m")).PadLeft(2, '0'));
            Traz[6] = ToDecimal(ToString(SpanToX(Traz[6], "h")) + "." + ToString(SpanToX(Traz[6], "m")).PadLeft(2, '0'));
            Traz[7] = ToDecimal(ToString(SpanToX(Traz[7], "h")) + "." + ToString(SpanToX(Traz[7], "m")).PadLeft(2, '0'));
            // The columns follow the order t[0], t[1], t[2], then the t[3] values, then the
            // converted spans.
            TT = Tabl(t[0], t[1], t[2]);
            TT = TablAddT(TT, Tdni);
            TT = TablAddT(TT, Traz);
            DruT("p01", TT);
        }
    }
}
