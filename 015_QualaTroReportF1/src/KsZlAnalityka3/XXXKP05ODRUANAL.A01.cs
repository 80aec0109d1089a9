/*
 * Prints one group of the report for the row in t1: a heading when t1[0] changes, then the rows
 * stored under key "Q" plus t1[0] plus t1[2]. Columns 18 and 19 of those rows are summed and
 * checked against t1[5] and t1[6]. konto_old, wn_b, ma_b and lp_b keep their values between calls.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalityka3
{
  public partial class XXXKP05ODRUANAL : ReportBase
  {
    public void A01()
    {
      // Nothing is printed when t1 holds no values.
      if (TablCount(t1) < 1)
        return;
      konto_new = t1[0];
      nazwa_kon = t1[1];
      // konto_old holds t1[0] from the previous call, so this heading block runs only when that
      // value changes.
      if (konto_new != konto_old)
      {
        konto_old = konto_new;
        konto_str = "";
        nazwa_str = "";
        LineMove(-1, "p04");
        DruP("p04", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
        DruP("p02", t1[11], "", "", "", "", "", "", "", "", "", "", "", "", "", "P", t1[3], t1[4]);
        LineMove(-1, "p02");
        if (dru)
        {
          DruP("e02", "", "", "", "", "", t1[1], "", "", "", "", "", "", "", "", "", "", "");
        }
        else
        {
          DruY("e02", "", "", "", "", "", t1[1], "", "", "", "", "", "", "", "", "", "", "");
        }
        wn_b += t1[3];
        ma_b += t1[4];
        konto_str = konto_new;
        nazwa_str = nazwa_kon;
      }
      o_wn = 0m;
      o_ma = 0m;
      lp_dekr = 0;
      LineMove(-1, 1);
      DruP("p08", "", "", "*** " + t1[2] + " ***", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
      keyT = "Q" + t1[0] + t1[2];
      if (dru)
      {
        DTVDru(keyT, "p01", "TQ");
      }
      else
      {
        DTVDruY(keyT, "p01", "TQ");
      }
      lp_dekr = DTVCount(keyT);
      r = DTVCount(keyT);
      for (int i = 1; i <= r; i++)
      {
        keyV = DTVReadKeyV(keyT, i);
        t = DTVTabl(keyT, keyV);
        o_wn = o_wn + t[18];
        o_ma = o_ma + t[19];
      }
      // b1 counts the mismatched columns, 0 to 2; sums 100 and 50 against 100 and 40 give 1,
      // printing the O line.
      b1 = ((t1[5] != o_wn) ? 1 : 0) + ((t1[6] != o_ma) ? 1 : 0);
      if (b1 > 0)
      {
        DruP("p03", t1[11], "", "", "", "", "", "", "", "", "", "", "", "", "", "O", o_wn, o_ma);
        lp_b += 1;
      }
      if (lp_dekr > 1)
      {
        DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "M", t1[5], t1[6]);
      }
      wn_b += t1[5];
      ma_b += t1[6];
      if (lp_dekr > 0)
      {
        DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "N", t1[7], t1[8]);
      }
      // The line marked * needs both t1[7] and t1[8] nonzero.
      b2 = ((t1[7] != 0m) ? 1 : 0) + ((t1[8] != 0m) ? 1 : 0);
      if (b2 == 2)
      {
        DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "*", t1[9], t1[10]);
      }
    }
  }
}
