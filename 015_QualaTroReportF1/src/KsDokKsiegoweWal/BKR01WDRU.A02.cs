/*
 * Prints the report's closing block: balance totals from tobr, off-balance totals from tobrp, a
 * date-and-person row and a signature area.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKsiegoweWal
{
    public partial class BKR01WDRU : ReportBase
    {
        public void A02()
        {
            fl = true;
            DruP("p04", "", "", "", "", "", "", "", "", "", "SUMA bil:", tobr[0], tobr[1], tobr[2], tobr[3]);
            // True when any tobrp total is nonzero, e.g. {0,0,5,0}; it is passed to FormatDruk
            // before the off-balance row.
            bool z_ = (tobrp[0] != 0 || tobrp[1] != 0 || tobrp[2] != 0 || tobrp[3] != 0) ? true : false;
            FormatDruk("p04", z_);
            DruP("p04", "", "", "", "", "", "", "", "", "", "SUMA pozabil:", tobrp[0], tobrp[1], tobrp[2], tobrp[3]);
            FormatDruk("p04", true);
            // The idfirm "WPK" test chooses both this date label and the signature block below.
            data1 = (idfirm == "WPK") ? "Data wprowadzenia:" : "Data księgowania:";
            DruP("p07", "", "", "", "", "", "", "", "", "", "", data1, "Osoba");
            DruP("p07", "", "", "", "", "", "", "", "", "", "", d_ks, osoba);
            LineMove(2,"p06");
            if (idfirm=="WPK")
            {
                // Only this branch prints osoba_w above the dotted line; the other branch asks for
                // date and signature.
                DruP("p06", "", "", "", "", "", "", "", "", "", osoba_w, "", "");
                DruP("p06", "", "", "", "", "", "", "", "", "", "...........................", "", "");
                DruP("p06", "", "", "", "", "", "", "", "", "", "          podpis       ", "", "");
            }
            else
            {
                DruP("p06", "", "", "", "", "", "", "", "", "", "...........................", "", "");
                DruP("p06", "", "", "", "", "", "", "", "", "", "       data i podpis       ", "", "");
            }
            p3 = 0;
        }
    }
}
