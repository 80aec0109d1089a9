/*
 * Prints one report row from the current record t per call. A change in the grouping value t[23]
 * starts a new page, except for the first group, and resets the group's running totals. Rows whose
 * t[6] is not "N" also add their amounts to one of two signed total sets.
 */
using QualaTro.Algor;
using System.Drawing.Imaging;
namespace QualaTro.Report.F1.KsDokKsiegoweWal {
    public partial class BKR01WDRU : ReportBase {
        public void A01() {
               d_new = t[23];

                // While fl stays set, sd and ndowo are refreshed from every row. fl is cleared
                // only in the WPK header branch below.
                if (fl) {
                    sd = t[0];
                    ndowo = t[1];
                }

            // If d_old <> d_new Then
                if (d_old != d_new) {

                    // An il_s of 1 marks the first group: no page break is made, and il_s moves to
                    // 2 so every later group change breaks the page.
                    if (il_s == 1) {
                        il_s = il_s + 1;
            // Else
                    } else {
                        NowaStrona();
                        PartAdd(true);

                    }

            // d_old = d_new
                    d_old = d_new;

            // d_ks = ""
                    d_ks = "";

            // sum.Set 0
                    sum = 0;

            // tobr.Set 0,0,0,0
                    tobr = Tabl(0M,0M,0M,0M);

            // tobrp.Set 0,0,0,0
                    tobrp = Tabl(0M,0M,0M,0M);
            // End If
                }

                if (t[6] == "N") {
                    DruP( "p03" ,t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[12],t[8],t[9],t[10],t[16],t[17],"","","","");
                } else {
                    DruP( "p05" ,t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[12],t[8],t[9],t[10],t[16],t[17],t[19],t[20],t[21],t[22]);
                    // Kinds "3" and "4" subtract. For example, t[9]=100 with t[7]="3" lowers
                    // tobr[0] by 100.
                    op = ((t[7])=="3" || (t[7])=="4" ? -1 : 1);
                    // t[13] chooses which set gets this row's amounts: tobr when false, tobrp when
                    // true.
                    if (!t[13]) {
            // tobr.Set tobr.Col(0) + t.Col(9) * op, tobr.Col(1) + t.Col(10) * op, tobr.Col(2) + t.Col(16) * op, tobr.Col(3) + t.Col(17) * op
                        tobr[0] = tobr[0] + op * t[9];
                        tobr[1] = tobr[1] + op * t[10];
                        tobr[2] = tobr[2] + op * t[16];
                        tobr[3] = tobr[3] + op * t[17];
                    } else {
                        tobrp[0] = tobrp[0] + op * t[9];
                        tobrp[1] = tobrp[1] + op * t[10];
                        tobrp[2] = tobrp[2] + op * t[16];
                        tobrp[3] = tobrp[3] + op * t[17];
                    }
                }
                if (!IsEmpty(t[14])) {
                    d_ks = t[14];
                    osoba = t[15];
                    osoba_w = t[24];
                }
                // The header line joins sd and ndowo with the calendar month and year.
                if (fl && idfirm == "WPK") {
                    Draw ("STR", sd + " " + ndowo + "/" + ToString(mcKal, null) + "/" + ToString(rokKal, null),
                        "Verdana",10,1,0,0,0,280,21,0,1);
            // fl = False
                    fl = false;
                }
            // End Protected Sub

        }
    }
}
