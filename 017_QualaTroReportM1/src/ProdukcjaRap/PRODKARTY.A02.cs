/*
 * Closes one group of the report: turns three minute totals into hours:minutes values, prints a
 * summary row through DruP, then clears the totals for the next group.
 */
using QualaTro.Report.M1;
using QualaTro.Algor;

namespace QualaTro.Report.M1.ProdukcjaRap
{
    public partial class PRODKARTY : ReportBase
    {
        public void A02()
        {
            lp = lp + 1;
            // If suma2 holds whole minutes, 135 gives 2 + 15 × 0.01 = 2.15, meaning 2 h 15 min
            // rather than decimal hours.
            suma = Round(suma2 / 60 + ((suma2 - (suma2 / 60) * 60) * ToDecimal(0.01)), 2);
            b_suma = Round(b_suma2 / 60 + ((b_suma2 - (b_suma2 / 60) * 60) * ToDecimal(0.01)), 2);
            a_suma = Round(a_suma2 / 60 + ((a_suma2 - (a_suma2 / 60) * 60) * ToDecimal(0.01)), 2);
            ss1 = ToString(suma2 / 60);
            // Minutes are zero-padded to two digits, so 125 yields "2:05".
            ss2 = PadLeft(ToString(suma2 - ((suma2 / 60) * 60)), 2, "0");
            ss3 = ss1 + ":" + ss2;
            sa1 = ToString(a_suma2 / 60);
            sa2 = PadLeft(ToString(a_suma2 - ((a_suma2 / 60) * 60)), 2, "0");
            sa3 = sa1 + ":" + sa2;
            sb1 = ToString(b_suma2 / 60);
            sb2 = PadLeft(ToString(b_suma2 - ((b_suma2 / 60) * 60)), 2, "0");
            sb3 = sb1 + ":" + sb2;
            // When grupprac is set, column 4 is kept and columns 1–3 are blanked; otherwise only
            // column 4 is blanked.
            t2[1] = grupprac ? "" : t2[1];
            t2[4] = grupprac ? t2[4] : "";
            if (grupprac)
            {
                t2[2] = "";
                t2[3] = "";
            }
            DruP("p04", lp, t2[1], t2[10], t2[11], t2[12], t2[2], t2[3], t2[4], "Suma godzin:", sb3, sa3, ss3, "", t2[17], t2[18]);
            // The totals are cleared only after every sum and string above has been built from
            // them.
            x1 = 0;
            suma2 = 0;
            a_suma2 = 0;
            b_suma2 = 0;
        }
    }
}
