/*
 * Draws the top of a report page: company lines from TFirma, the title, the period from the month
 * and year bounds, a page-number field, optional selection details, then two column-heading rows
 * through DruP.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.ZleceniaWarsztatowe
{
  public partial class XXSITOPERATOR2 : ReportBase
  {
    #region A71 A80 A81 A91 (Ustawienia poszczególnych stron)
    public void A91()
    {
      Draw("STR", TFirma[0], "Verdana", 10, 1, 0, 0, 0, 5, 6, 0);
      Draw("STR", TFirma[1], "Verdana", 10, 1, 0, 0, 0, 5, 10, 0);
      Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 14, 0);
      Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 18, 0);
      Draw("STR", TFirma[8], "Verdana", 10, 0, 0, 0, 0, 180, 5, 0);
      Draw("STR", TFirma[9], "Verdana", 10, 0, 0, 0, 0, 180, 9, 0);

      Draw("STR", "Zestawienie godzin efektywnych operatora SiT", "Verdana", 11, 1, 0, 0, 0, 75, 16, 0);

      // One month is printed when both bounds share month and year; any other case, including a
      // different year, prints a from–to range.
      if (rokKala == rokKalb)
      {
        if (mcKala == mcKalb)
          Draw("STR", MiesiacRok(mcKala, rokKala), "Verdana", 10, 1, 0, 0, 0, 103, 20, 0);
        else
          Draw("STR", MiesiacRok(mcKala, rokKala) + " - " + MiesiacRok(mcKalb, rokKalb), "Verdana", 10, 1, 0, 0, 0, 90, 20, 0);
      }
      else
      {
        Draw("STR", MiesiacRok(mcKala, rokKala) + " - " + MiesiacRok(mcKalb, rokKalb), "Verdana", 10, 1, 0, 0, 0, 90, 20, 0);
      }
      Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 170, 13, 0);

      LineMove(1, 20);

      // Selection details print only when selekcja is set, before the headings.
      if (selekcja)
        DruSel();
      DruP("p21", "  Nr ", "Data", "Gr.", "Nr", "Nr", "Nr rejestracyjny", "Ilość", "Cena", "Wartość");
      // This row sits under p21, so each text continues the column above it, e.g. "Nr" over
      // "prac.".
      DruP("p22", "prac.", "    ", "   ", "  ", "boczny", "      Marka     ", "godz.", " zł.", " netto ");

    }
    #endregion
  }
}
