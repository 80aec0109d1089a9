/*
 * Draws the header of a transaction summary report page: firm lines from TFirma, a title, the
 * month and year, the criteria text and a page number, then the selection block when requested.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.ZenteTro
{
  public partial class RNALKONAUB : ReportBase
  {
    public void A57()
    {
      Draw("STR", TFirma[0], "Verdana", 10, 1, 0, 0, 0, 5, 5, 0);
      Draw("STR", TFirma[1], "Verdana", 10, 1, 0, 0, 0, 5, 9, 0);
      Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 13, 0);
      Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 17, 0);

      // Both offsets are zeroed here, so the additions below leave those positions as written.
      skraj1 = 0;
      skraj2 = 0;
      Draw("STR", TFirma[8], "Verdana", 10, 1, 0, 0, 0, 175 + skraj2, 5, 0);
      Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 215 + skraj2, 9, 0);
      // Only firm REA with f12 equal to 1 gets the longer title, drawn further left and lower than
      // the default.
      if (idfirm == "REA" && f12 == 1) Draw("STR", "Unsettled transaction \\Zestawienie transakcji\\ ", "Verdana", 13, 1, 0, 0, 0, 55 + skraj1, 17, 0);
      else Draw("STR", "Zestawienie transakcji", "Verdana", 13, 1, 0, 0, 0, 85 + skraj1, 13, 0);
      Draw("STR", MiesiacRok((int)mcKal, (int)rokKal), "Verdana", 11, 1, 0, 0, 0, 100 + skraj1, 21, 0);
      Draw("STR", Kryteria, "Verdana", 11, 1, 0, 0, 0, 50, 26, 0);
      Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 175 + skraj2, 15, 0);

      LineMove(1,27);

      if (selekcja)
      {
          DruSel();
          // Clearing the flag after DruSel means the selection block prints under only one header
          // until the flag is set again.
          selekcja = false;
      }
    }
  }
}
