using QualaTro.Algor;

namespace QualaTro.Report.F1.KsKartaKalk3
{
  public partial class KARTAKALK3 : ReportBase
  {
    /// <summary>
    /// Handles one record row: on a change of the grouping key in t1[3] it closes the previous
    /// group and starts a new one, then stores the values of ordinary rows (pi below 99).
    /// </summary>
    public void A01()
    {
      fl_k1 = false;
      brak_rekordow = false;
      zle_new = t1[3];// t1
      if (zle_new != zle_old) // zle
      {
        // "<><>" marks that no group is open yet, so nothing is closed before the first group.
        if (zle_old != "<><>")// zle
        {
          A71();
          A20();
        }
        k_pop = -1;//k_pop
        zle_old = zle_new; // zle
        zle_dru = zle_new;// zle
        ii = -1;//ii
        foreach (dynamic row in TLP)
        {
          ii = ii + 1;//ii
          TA[ii] = ""; // TA
          TA[ii] = TA0[ii];
          TZ[ii] = 0m; // TZ
        }
        fl_k1 = true;
        // Appending "x" makes IndexOf return the key length even when the key is empty, e.g. "AB"
        // gives 2.
        dl_kumul = IndexOf(zle_new + "x", "x");// zle
        j = 0;//j
        for (int do_ = 6; do_ > 0; do_--)//do
        {
          if (KALK[do_] != 0) // KALK
          {
            // Adding j shifts each later position by the spaces already inserted, since positions
            // are taken from the right.
            zle_dru = Insert(zle_dru, KALK[do_] + j, " "); // zle // KALK
            j = j + 1;//j
          }
          if (KALK[do_] == dl_kumul)
          {
            dru_page = ToBool(dru_pageT[do_]);// dru_pageT
            dru_zero = ToBool(dru_zeroT[do_]);// dru_zeroT
          }
        }
        TY[0] = KALK[8] + " " + zle_dru; // KALK // zle
        TY[1] = t1[4];
      }
      pi = t1[5]; // t1 // pi
      if (pi < 99)// pi
      {
        A72();
        TW = t1[6]; // t1 // TW
        A60();
        TA[lp] = t1[2];
        TZ[lp] = TW[kk];
      }
    }
  }
}
