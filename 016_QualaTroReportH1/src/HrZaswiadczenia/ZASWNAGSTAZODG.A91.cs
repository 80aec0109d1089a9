/*
 * Draws a certificate header at vertical offset y: company lines from TFirma, a REGON line, a
 * place-and-date line and a "PAN(i)" heading, then calls LineMove. Rows step down by 4 from 5 + y.
 */
using QualaTro.Algor;


namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class ZASWNAGSTAZODG : ReportBase
    {
        #region A91
        public void A91()
        {
            this.Draw("STR", TFirma[0], "Verdana", 10, 1, 0, 0, 0, 5, 5 + y, 0);
            this.Draw("STR", TFirma[1], "Verdana", 10, 1, 0, 0, 0, 5, 9 + y, 0);
            this.Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 13 + y, 0);
            this.Draw("STR", TFirma[3] + " " + TFirma[4], "Verdana", 10, 0, 0, 0, 0, 5, 17 + y, 0);
            this.Draw("STR", TFirma[5], "Verdana", 10, 0, 0, 0, 0, 5, 21 + y, 0);

            this.Draw("STR", "REGON " + TFirma[7], "Verdana", 10, 0, 0, 0, 0, 5, 25 + y, 0);

            if (IsEmpty(datap))
            {
                // An empty datap is replaced by today's date and kept in the field, so later code
                // sees the same date.
                datap = DataNowD();
            }

            // TFirma[6] leads the text, followed by datap in day.month.year form.
            data_opis = TFirma[6] + ", dn. " + Format(datap, "dd.MM.yyyy") + " r.";

            this.Draw("STR", data_opis, "Verdana", 10, 0, 0, 0, 0, 200, 5 + y, 0, 1);

            this.Draw("STR", "PAN(i)", "Verdana", 14, 1, 0, 0, 0, 90, 40 + y, 0);
            this.LineMove(1, 45);

        }
        #endregion A91

    }
}
