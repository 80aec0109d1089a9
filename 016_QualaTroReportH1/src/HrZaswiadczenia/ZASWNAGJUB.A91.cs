/*
 * Draws the header of the ZASWNAGJUB report: company lines from TFirma, a DP reference ending in
 * rokKal, a place-and-date line, and the DECYZJA title, then calls LineMove.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia {
    public partial class ZASWNAGJUB
        : ReportBase {
        public void A91() {
            Draw("STR", TFirma[0], "Verdana", (object)10, 1, 0, 0, 0, 5, 5, 0);
            Draw("STR", TFirma[1], "Verdana", (object)10, 1, 0, 0, 0, 5, 9, 0);
            Draw("STR", TFirma[2], "Verdana", (object)10, 0, 0, 0, 0, 5, 13, 0);
            // TFirma[3] and TFirma[4] share one drawn line, joined by a space.
            Draw("STR", TFirma[3] + " " + TFirma[4], "Verdana", (object)10, 0, 0, 0, 0, 5, 17, 0);
            Draw("STR", TFirma[5], "Verdana", (object)10, 0, 0, 0, 0, 5, 21, 0);
            Draw("STR", ("REGON " + TFirma[7]), "Verdana", (object)10, 0, 0, 0, 0, 5, 25, 0);
            // An empty datap is replaced by DataNowD() before the date line is built, and the
            // field keeps that value.
            if (IsEmpty(datap)) datap = DataNowD();
            Draw("STR", ("DP/........../"+ToString(rokKal)), "Verdana", (object)10, 0, 0, 0, 0, 5, 35, 0);
            // data_opis is TFirma[6], then ", dn. ", datap as two-digit day and month and
            // four-digit year, then " r.".
            data_opis = (TFirma[6] + ", dn. " + Format(datap, "dd.MM.yyyy")) + " r.";
            Draw("STR", data_opis, "Verdana", (object) 10, 0, 0, 0, 0, 200, 5, 0, 1);
            Draw("STR", "DECYZJA", "Verdana", (object) 14, 1, 0, 0, 0, 90, 40, 0);
            LineMove(1, 45);
        }
    }
}
