/*
 * Handles one row at a time: if t[9] is "0", it passes the row to DruP under "p03", adds its
 * amount fields into three total arrays and counts it by its t[4] code. Otherwise it passes a
 * smaller set of fields under "p04" and changes no totals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokBankowe
{
    public partial class BKR05DRU2A:ReportBase
    {
        public void A01()
         {
            if (t[9] == "0")
            {
                LineMin (1, "p03" );
                LineMinAdd (ToInt ( t[12]), "p04" );

                DruP ("p03", t[0], t[3], t[4], t[5], t[6], t[7], t[8], "", t[16], t[17], t[18], t[14], t[15], t[10], t[11]);

                // tobr takes t[10], t[11], t[14], t[15] in slots 0–3, and ts and tr take the same
                // values in the same slots.
                tobr[0] = tobr[0] + t[10];
                tobr[1] = tobr[1] + t[11];
                tobr[2] = tobr[2] + t[14];
                tobr[3] = tobr[3] + t[15];
                ts[0] = ts[0] + t[10];
                ts[1] = ts[1] + t[11];
                tr[0] = tr[0] + t[10];
                tr[1] = tr[1] + t[11];
                ts[2] = ts[2] + t[14];
                ts[3] = ts[3] + t[15];
                tr[2] = tr[2] + t[14];
                tr[3] = tr[3] + t[15];

                // Each "0" row increments exactly one counter: BW goes to il_kw, BP to il_kp, and
                // any other code, including empty, to il_poz.
                if (t[4] == "BW")
                {
                  il_kw ++ ;
                }
                else if (t[4] == "BP")
                {
                    il_kp ++;
                }
                else
                {
                    il_poz ++;
                }
            }
            else
            {
                // The eighth field after the section name is t[9] here, where the "p03" call
                // passes "".
                DruP(
                "p04",
                "",
                "",
                t [2], 
                "", 
                t [6], 
                t [7], 
                t [8], 
                t [9], 
                "",
                "",
                "", 
                t [14], 
                t [15], 
                t [10], 
                t [11]); 
            }
        }

    }
}
