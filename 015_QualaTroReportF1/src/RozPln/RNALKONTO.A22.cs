/*
 * Prints one report row from t22 through DruP, choosing the layout by how long the combined t22[2]
 * and t22[3] text is.
 */
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Report.F1.RozPln
{
    public partial class RNALKONTO : ReportBase
    {
    public void A22()
    {
        f=0;
        if(druk_dl_opis)
        {
           opis= t22[2] + t22[3];
           f=Length(opis);
           // Over 30 characters, t22[3] moves to a second row printed with "p05"; otherwise both
           // go on one "p01" row.
           if(f>30)
           {
               DruP(p_1, t22[0], t22[1], t22[2], "", "", "", t22[4], t22[5], t22[6], t22[7], t22[8], "", "", "");
               DruP("p05", "", "", "", t22[3], "", "", "", "", "", "", "", "", "", "");
           }
           else
               DruP("p01", t22[0], t22[1], t22[2], t22[3], "", "", t22[4],
    t22[5], t22[6], t22[7], t22[8], "", "", "");
        }
        else
        {
            t22[2] = Coalesce(t22[2], "");
            t22[3] = Coalesce(t22[3], "");
            opis = Trim(t22[2]) + Trim(t22[3]);
            f = ToInt(this.LengthText(opis, "Arial", 8, 0));
            // Over 212 in measured Arial 8 width, t22[3] is cut to 20 characters if t22[2] alone
            // measures under 80, else to 10.
            if(f > 212)
            {
                f1 = ToInt(this.LengthText(Trim(t22[2]), "Arial", 8, 0));
                t22[3] = Substring(t22[3], 0, (f1 < 80) ? 20 : 10);
            }
            DruP("p01", t22[0], t22[1], t22[2], t22[3], "", "", t22[4], t22[5],
    t22[6], t22[7], t22[8], "", "", "");
        }
    }

    }
}
