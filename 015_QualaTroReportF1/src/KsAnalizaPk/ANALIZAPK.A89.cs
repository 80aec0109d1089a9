/*
 * Builds fourteen-column row templates, registers them under five row keys, and sets row
 * formatting, borders and fonts on them before calling GetReportV.
 */
using QualaTro.Algor;



namespace QualaTro.Report.F1.KsAnalizaPk
{
  public partial class ANALIZAPK : ReportBase
  {

    public void A89()
    {
      c = ",";
      maxkol = 1;
      rtf0 = "|5XXXX|";
      rtf1 = "|4XXXX|";
      maxkol = 11;
      // Ten columns, indices 1 to 10, share the narrower numeric format.
      for (int i = 2; i <= maxkol; i++)
      {
        rtf0 += "5XXXXXXXXXXX|";
        rtf1 += "6{##### ### ##0.00;-##### ### ##0.00; }|";
      }
      j = maxkol;
      maxkol += 2;
      // Runs from j, which is 11, to 13, appending three wider columns, so the templates end at
      // index 13.
      for (var i = j; i <= maxkol; i++)
      {
        rtf0 += "5XXXXXXXXXXXXX|";
        rtf1 += "6{###### ### ##0.00;-###### ### ##0.00; }|";
      }

      Rtf("p00", rtf0); Rtf("p21", rtf0); Rtf("p01", rtf1); Rtf("p02", rtf1); Rtf("p03", rtf1);

      FormatRow("p21", 4, 0, 0, 4, 4);
      FormatRow("p01", 1, 0, 0, 2, 2);
      FormatRow("p02", 4, 0, 0, 3, 5);
      FormatRow("p03", 4, 0, 0, 3, 5);

      TopBorder("p21", 0, maxkol, 2, 4);
      BottomBorder("p21", 0, maxkol, 2, 4);

      TopBorder("p01", 0, maxkol, 1, 2);
      BottomBorder("p01", 0, maxkol, 1, 2, 15);
      TopBorder("p02", 0, maxkol, 1, 3);
      BottomBorder("p02", 0, maxkol, 1, 3);
      TopBorder("p03", 0, maxkol, 1, 4);
      BottomBorder("p03", 0, maxkol, 2, 4);

      // Here maxkol is 13, so every column index from 0 to 13 gets a font.
      for (int i = 0; i <= maxkol; i++)
      {
        FontColumn("p00", i, "Arial", 8, 0);  
        FontColumn("p21", i, "Arial", 10, 1);
        FontColumn("p01", i, "Arial", 9, 0);  
        FontColumn("p02", i, "Arial", 9, 0);  
        FontColumn("p03", i, "Arial", 9, 0);  
      }

      // Turns the last index, 13, into the column count, 14.
      maxkol = maxkol + 1;
      GetReportV();
    }


  }
}
