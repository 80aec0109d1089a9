/*
 * Draws the report's page header: selected company entries from TFirma, a title, the two nazwa_rm
 * fields and an "NRS" item, then calls LineMove(1, 25) once every item is drawn.
 */
namespace QualaTro.Report.F1.KsAnalizaPk
{
    public partial class ANALIZAPKKAL : QualaTro.Algor.ReportBase 
    { 
      public void A57()
      {
            // Only TFirma entries 0, 1, 2, 3 and 6 are drawn, so TFirma needs at least seven
            // entries or the index at 6 fails.
            Draw("STR", TFirma[(0)] as dynamic, "Verdana", 10, 1, 0, 0, 0, 5, 6, 0); Draw("STR", TFirma[(1)] as dynamic, "Verdana", 10, 1, 0, 0, 0, 5, 10, 0); Draw("STR", TFirma[(2)] as dynamic, "Verdana", 10, 0, 0, 0, 0, 5, 14, 0); Draw("STR", TFirma[(3)] as dynamic, "Verdana", 10, 0, 0, 0, 0, 5, 18, 0); Draw("STR", TFirma[(6)] as dynamic, "Verdana", 10, 1, 0, 0, 0, 230, 6, 0);
            Draw("STR", "Analiza Kosztów (Kal.)", "Verdana", 13, 1, 0, 0, 0, 110, 14, 0); Draw("STR", nazwa_rm1, "Verdana", 10, 1, 0, 0, 0, 107, 21, 0); Draw("STR", nazwa_rm2, "Verdana", 10, 1, 0, 0, 0, 99, 21, 0); Draw("NRS", "Strona + | Strona +/ *", "Verdana", 11, 1, 0, 0, 0, 230, 15, 0); LineMove(1, 25); 
        }
    }
}
