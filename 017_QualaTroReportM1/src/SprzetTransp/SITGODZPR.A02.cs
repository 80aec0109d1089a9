/*
 * Prints one summary row. The eight sp_ time strings become decimals in Traz. Those decimals are
 * appended after gr, the "Razem" label and Tnic, and printed with layout "p02". The sp_ fields are
 * then reset, and A33 runs when zapis is set.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransp
{
    public partial class SITGODZPR : ReportBase
    {

        public void A02()
        {
            // czas w godzinach i minutach -> wartość dziesiętna
            Traz[0] = ToDecimal(ToString(SpanToX(sp_ile, "h")) + "." + ToString(SpanToX(sp_ile, "m")).PadLeft(2, '0'));
            Traz[1] = ToDecimal(ToString(SpanToX(sp_100, "h")) + "." + ToString(SpanToX(sp_100, "m")).PadLeft(2, '0'));
            Traz[2] = ToDecimal(ToString(SpanToX(sp_050, "h")) + "." + ToString(SpanToX(sp_050, "m")).PadLeft(2, '0'));
            Traz[3] = ToDecimal(ToString(SpanToX(sp_szk, "h")) + "." + ToString(SpanToX(sp_szk, "m")).PadLeft(2, '0'));
            Traz[4] = ToDecimal(ToString(SpanToX(sp_dyz, "h")) + "." + ToString(SpanToX(sp_dyz, "m")).PadLeft(2, '0'));
            Traz[5] = ToDecimal(ToString(SpanToX(sp_noc, "h")) + "." + ToString(SpanToX(sp_noc, "m")).PadLeft(2, '0'));
            Traz[6] = ToDecimal(ToString(SpanToX(sp_nor, "h")) + "." + ToString(SpanToX(sp_nor, "m")).PadLeft(2, '0'));
            Traz[7] = ToDecimal(ToString(SpanToX(sp_szk_sw, "h")) + "." + ToString(SpanToX(sp_szk_sw, "m")).PadLeft(2, '0'));

            // Row cells follow this order: gr and the label first, then the Tnic cells, then the
            // eight Traz values.
            base.TT = Tabl(gr, "Razem", null);                                                  /* wiersz "Razem" */
            base.TT = TablAddT(base.TT, Tnic);
            base.TT = TablAddT(base.TT, Traz);
            DruT("p02", base.TT);
            base.LineMove(1, 1);
            // The reset must follow DruT, since Traz was computed from these strings before
            // printing.
            sp_ile = base.ToString(base.Span(), null);
            sp_100 = base.ToString(base.Span(), null);
            sp_050 = base.ToString(base.Span(), null);
            sp_szk = base.ToString(base.Span(), null);
            sp_dyz = base.ToString(base.Span(), null);
            sp_noc = base.ToString(base.Span(), null);
            sp_nor = base.ToString(base.Span(), null);
            sp_szk_sw = base.ToString(base.Span(), null);
            // A33 runs after the reset, so it sees the fresh sp_ values and the filled Traz.
            if (zapis) { A33(); }                                                               // zapisz

        }

    }
}
