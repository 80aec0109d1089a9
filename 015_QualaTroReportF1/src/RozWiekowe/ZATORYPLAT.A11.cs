/*
 * Skips a row whose first five fields match the previously handled row. Otherwise it remembers the
 * row, adds it into the running totals and, when sumfak is set, prints it, so a repeated key
 * counts only once.
 */
namespace QualaTro.Report.F1.RozWiekowe
{
    using QualaTro.Algor;


     public partial class ZATORYPLAT : ReportBase
     { 
     
          public void A11()
          {
             // Any of the five key checks clears b_powt, so the row is new if one field differs.
             b_powt = true;

             if (t1[0] != tw1[0]) b_powt = false;
             if (t1[1] != tw1[1]) b_powt = false;
             if (ToString(t1[2]) != ToString(tw1[2])) b_powt = false;
             if (ToString(t1[3]) != ToString(tw1[3])) b_powt = false;
             if (ToString(t1[4]) != ToString(tw1[4])) b_powt = false;

             if (b_powt == false)
             { tw1 = TablCopy(t1); tw2 = TablSum(tw2, t1); tw3 = TablSum(tw3, t1); tw4 = TablSum(tw4, t1);
                  tw2[0] = t1[0]; kontrah = t1[14]; tw3[0] = t1[0];
                  // Fields 5 to 12 add into slots 0 to 7 of ts and tr, e.g. t1[9] goes to ts[4].
                  ts[0] = ts[0] + t1[5]; ts[1] = ts[1] + t1[6]; ts[2] = ts[2] + t1[7]; ts[3] = ts[3] + t1[8];
                  ts[4] = ts[4] + t1[9]; ts[5] = ts[5] + t1[10]; ts[6] = ts[6] + t1[11]; ts[7] = ts[7] + t1[12];
                  tr[0] = tr[0] + t1[5]; tr[1] = tr[1] + t1[6]; tr[2] = tr[2] + t1[7]; tr[3] = tr[3] + t1[8];
                  tr[4] = tr[4] + t1[9]; tr[5] = tr[5] + t1[10]; tr[6] = tr[6] + t1[11]; tr[7] = tr[7] + t1[12];

                  if (sumfak)
                  {
                      if (zbiorczy)
                      {
                          // Clearing b after the header makes later rows skip it.
                          if (b)
                          { DruP("z04", t1[0], t1[14], "", "", "", "", "", "", "", "", "", "", "", ""); b = false; }

                          // The twelfth printed value sums t1[7] through t1[12].
                          DruP("z03", t1[0], t1[1], t1[2], t1[3], t1[22], t1[23], t1[20], t1[21], t1[18], t1[5],
                               t1[7] + t1[8] + t1[9] + t1[10] + t1[11] + t1[12], t1[4], t1[19]);
                      }
                      else
                      {
                          if (b)
                          { DruP("p04", t1[0], t1[14], "", "", "", "", "", "", "", "", "", "", "", ""); b = false; }

                          DruP("p03", t1[0], t1[1], t1[2], t1[3], t1[4], t1[17], t1[5], t1[6], t1[7], t1[8], t1[9],
                               t1[10], t1[11], t1[12]);
                      }
                      il_kontr = il_kontr + 1;
                  }
             }
          }

     }
}
