/*
 * Prints one report line of summed time spans, then clears the sums for the next group. Each span
 * field becomes a decimal in Traz, which goes after the group and label cells and the Tnic cells.
 * The row is printed with the "p02" layout, and A33 follows when zapis is set.
 */
namespace QualaTro.Report.M1.SprzetTransp
{
  using System;
  using QualaTro.Algor;

  public partial class PKPGODZPR : ReportBase
  {
    public void A02()
    {
      lp = lp + 1;
      // The "h" and "m" parts are joined as hours, a dot, then minutes padded to two digits. So 7
      // h 5 min gives "7.05" and the decimal 7.05; the digits after the point are minutes, not a
      // fraction of an hour.
      Traz[0] = ToDecimal((ToString(SpanToX(sp_ile, "h")) + ".") + ToString(SpanToX(sp_ile, "m")).PadLeft(2, '0'));
      Traz[1] = ToDecimal((ToString(SpanToX(sp_100, "h")) + ".") + ToString(SpanToX(sp_100, "m")).PadLeft(2, '0'));
      Traz[2] = ToDecimal((ToString(SpanToX(sp_050, "h")) + ".") + ToString(SpanToX(sp_050, "m")).PadLeft(2, '0'));
      Traz[3] = ToDecimal((ToString(SpanToX(sp_szk, "h")) + ".") + ToString(SpanToX(sp_szk, "m")).PadLeft(2, '0'));
      Traz[4] = ToDecimal((ToString(SpanToX(sp_dyz, "h")) + ".") + ToString(SpanToX(sp_dyz, "m")).PadLeft(2, '0'));
      Traz[5] = ToDecimal((ToString(SpanToX(sp_noc, "h")) + ".") + ToString(SpanToX(sp_noc, "m")).PadLeft(2, '0'));
      Traz[6] = ToDecimal((ToString(SpanToX(sp_nor, "h")) + ".") + ToString(SpanToX(sp_nor, "m")).PadLeft(2, '0'));
      Traz[7] = ToDecimal((ToString(SpanToX(sp_odebr, "h")) + ".") + ToString(SpanToX(sp_odebr, "m")).PadLeft(2, '0'));
      Traz[8] = ToDecimal((ToString(SpanToX(sp_doodebr, "h")) + ".") + ToString(SpanToX(sp_doodebr, "m")).PadLeft(2, '0'));
      Traz[9] = ToDecimal((ToString(SpanToX(sp_szk_odebr, "h")) + ".") + ToString(SpanToX(sp_szk_odebr, "m")).PadLeft(2, '0'));
      Traz[10] = ToDecimal((ToString(SpanToX(sp_szk_doodebr, "h")) + ".") + ToString(SpanToX(sp_szk_doodebr, "m")).PadLeft(2, '0'));
      Traz[11] = ToDecimal((ToString(SpanToX(sp_szk_sw, "h")) + ".") + ToString(SpanToX(sp_szk_sw, "m")).PadLeft(2, '0'));
      Traz[12] = ToDecimal((ToString(SpanToX(sp_szk_odebr_sw, "h")) + ".") + ToString(SpanToX(sp_szk_odebr_sw, "m")).PadLeft(2, '0'));
      Traz[13] = ToDecimal((ToString(SpanToX(sp_szk_doodebr_sw, "h")) + ".") + ToString(SpanToX(sp_szk_doodebr_sw, "m")).PadLeft(2, '0'));
      // With analit the row is labelled with im, otherwise with "Razem".
      if (analit)
      {
        opis = im;
      }
      else
      {
        opis = "Razem";
      }

      // Cell order is gr, the label, the Tnic cells, then the fourteen Traz values.
      TT = Tabl(gr, opis, null);
      TT = TablAddT(TT, Tnic);
      TT = TablAddT(TT, Traz);
      DruT("p02", TT);
      LineMove(1, 1);
      // The sums are reset only after DruT has printed them, so the next group starts from an
      // empty span.
      sp_ile = ToString(Span(), null);
      sp_100 = ToString(Span(), null);
      sp_050 = ToString(Span(), null);
      sp_szk = ToString(Span(), null);
      sp_dyz = ToString(Span(), null);
      sp_noc = ToString(Span(), null);
      sp_nor = ToString(Span(), null);
      sp_odebr = ToString(Span(), null);
      sp_doodebr = ToString(Span(), null);
      sp_szk_odebr = ToString(Span(), null);
      sp_szk_doodebr = ToString(Span(), null);
      sp_szk_sw = ToString(Span(), null);
      sp_szk_odebr_sw = ToString(Span(), null);
      sp_szk_doodebr_sw = ToString(Span(), null);
      ToString(Span(), null);
      // A33 runs only when zapis is set, after the span fields are cleared; Traz still holds the
      // printed values.
      if (zapis)
      {
        A33();
      }
    }
  }
}
