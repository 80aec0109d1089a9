/*
 * Prints one row through DruP, using layout p03 when t[6] is "N" and p05 otherwise. For non-"N"
 * rows it adds t[9] and t[10] into running pairs, with the sign set by t[7]. A non-empty t[14]
 * replaces d_ks and osoba.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKsiegowe
{
    public partial class BKR03DRU : ReportBase
    {
        #region rd:Fields001
        #endregion rd:Fields001
        public void A01()
        {
          if (t[6] == "N")
          {
            DruP("p03", t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[12],t[8],t[9],t[10]);
          }
          else
          {
            DruP("p05", t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[12],t[8],t[9],t[10]);
            // For example, t[7] "4" with t[9] 100 subtracts 100; any other code adds it.
            op = (t[7] == "3" || t[7] == "4") ? -1 : 1;
            // When t[13] is false, the amounts go into tobr, ts and tr together; when it is true,
            // they go only into tobrp.
            if (!t[13])
            {
              tobr[0] = tobr[0] + op * t[9];
              tobr[1] = tobr[1] + op * t[10];
              ts[0] = ts[0] + op * t[9];
              ts[1] = ts[1] + op * t[10];
              tr[0] = tr[0] + op * t[9];
              tr[1] = tr[1] + op * t[10];
            }
            else
            {
              tobrp[0] = tobrp[0] + op * t[9];
              tobrp[1] = tobrp[1] + op * t[10];
            }
          }
          // An empty t[14] keeps the previous d_ks and osoba for later rows.
          if (!IsEmpty(t[14]))
          {
            d_ks = t[14];
            osoba = t[15];
          }
        }
    }
}
