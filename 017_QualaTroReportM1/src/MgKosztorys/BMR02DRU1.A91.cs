/*
 * Draws the report's page header: company lines from TFirma, the K values beside their labels and
 * a page number. It then moves down, prints the selection when selekcja is set, and writes two
 * rows of column captions.
 */
using QualaTro.Algor;



// Default report 
namespace QualaTro.Report.M1.MgKosztorys
{
  public partial class BMR02DRU1 : ReportBase
  {
    // Projekt Header
    public void A91()
    {
      // Info fFirma
      Draw("STR", TFirma[0], "Arial", 10, 0, 0, 0, 0, 10, 5, 0);
      Draw("STR", TFirma[1], "Arial", 10, 0, 0, 0, 0, 10, 9, 0);
      Draw("STR", TFirma[2], "Arial", 10, 0, 0, 0, 0, 10, 13, 0);
      // TFirma items 3 and 4 share one row, joined by a space; the rows step by 4, from 5 to 21.
      Draw("STR", TFirma[3] + " " + TFirma[4], "Arial", 10, 0, 0, 0, 0, 10, 17, 0);
      Draw("STR", TFirma[5], "Arial", 10, 0, 0, 0, 0, 10, 21, 0);
      // Info Firma Logo
      Draw("STR", TFirma[8], "Verdana", 10, 0, 0, 0, 0, 155, 5, 0);
      // Info Header
      Draw("STR", TFirma[9], "Verdana", 10, 0, 0, 0, 0, 187, 9, 0);
      Draw("STR", "Kosztorys nr ","Verdana", 10, 1, 0, 0, 0,90 , 15, 0);
      // Each K value goes at 115, right of its label at 90, on the label's row.
      Draw("STR", " : " + K[0], "Verdana", 10, 1, 0, 0, 0,115 , 15, 0);
      Draw("STR", "Symbol","Verdana", 10, 1, 0, 0, 0,90 , 20, 0);
      Draw("STR", " : " + K[1], "Verdana", 10, 1, 0, 0, 0,115 , 20, 0);
      Draw("STR", "Zlecenie","Verdana", 10, 1, 0, 0, 0,90 , 25, 0);
      Draw("STR", " : " + K[2], "Verdana", 10, 1, 0, 0, 0,115 , 25, 0);
      Draw("NRS", "Strona + | Strona +/ *","Verdana", 10, 0, 0, 0, 0,175, 12, 0);
      // run lines
      LineMove(1, 25);
      // DruSel runs between the two LineMove calls, so its output falls between the header block
      // and the captions.
      if (selekcja) DruSel();
      LineMove(1, 2);
      // header
      DruP("p01", "Lp.", "Indeks", "Indeks ", "Nazwa", "Data           ", "Ilość    ", "Ilość       ", "Stan    ", "Ilość        ", "Ilość    ");
      // p02 continues p01 column by column, giving two-line headings.
      DruP("p02", " ", "obcy  ", "       ", "\t    ", "realizacji     ", "potrzebna", "zrealizow.", "magazynu", "zarezer.", "brakująca");
    }
  }

}
