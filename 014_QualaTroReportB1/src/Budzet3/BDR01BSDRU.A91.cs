/*
 * Prints the report's page header: the company details, the "plan and execution in year r" title,
 * the selection block, the subtitles and two column-heading rows.
 */
namespace QualaTro.Report.B1.Budzet3
{
    using QualaTro.Algor;

    public partial class BDR01BSDRU : ReportBase
    {
        public void A91()
        {
            // Company lines step the second-to-last argument by 4; TFirma[3] and [4] share one
            // line.
            Draw("STR", base.TFirma[0], "Verdana", 10, 1, 0, 0, 0, 10, 5, 0);
            Draw("STR", base.TFirma[1], "Verdana", 10, 1, 0, 0, 0, 10, 9, 0);
            Draw("STR", base.TFirma[2], "Verdana", 10, 0, 0, 0, 0, 10, 13, 0);
            Draw("STR", base.TFirma[3] + " " + base.TFirma[4], "Verdana", 10, 0, 0, 0, 0, 10, 17, 0);
            Draw("STR", base.TFirma[5], "Verdana", 10, 0, 0, 0, 0, 10, 21, 0);
            Draw("STR", base.TFirma[8], "Verdana", 10, 0, 0, 0, 0, 155, 5, 0);
            Draw("STR", "Plan i Wykonanie w roku " + ToString(base.r), "Verdana", 13, 1, 0, 0, 0, 80, 20, 0);
            Draw("STR", base.tyt0, "Verdana", 13, 1, 0, 0, 0, 80, 25, 0);
            // Both branches move 23 and then 1 in total, so only the order relative to DruSel
            // changes.
            if (base.WarSelekt != "") { base.LineMove(1, 23); }
            base.DruSel();
            if (base.WarSelekt != "") { base.LineMove(1, 1); } else { base.LineMove(1, 23); }
            base.LineMove(1, 1);
            DruY("n01", "", base.tyt1);
            // tyt1_1 needs both OB[3] and OB[4] non-empty.
            if (base.OB[3] != "" && base.OB[4] != "") { DruY("n01", "", base.tyt1_1); }
            if (base.OB[5] != "") { DruY("n01", "", base.tyt1_2); }
            base.LineMove(1, 2);
            base.DruP(new string[] { "p01", "Tytuł pozycji", "Plan", "Wykonanie", "Wykonanie\t\t\t\t", "Pozostało", "" });
            // The second row's cells sit under the first row's captions, so % falls under
            // Pozostało.
            base.DruP(new string[] { "p02", "             ", "           ", "miesięczne    ", "narastająco  ", "Kwota    ", "%" });
        }
    }
}
