/*
 * Draws one report block: four company lines from TFirma, a bold title, then a bordered grid of
 * labelled cells filled from entries of t. Each element is placed at the shared cursor y, which
 * each step advances so the next block starts below.
 */
using System.Drawing.Imaging; 
using System.IO.Compression; 
using QualaTro.Algor;

namespace QualaTro.Report.B1.ProtokolZgk
{
  public partial class SR07DRUP : ReportBase
  {

    public void A10()
    {
      lp +=1; 
      Draw("STR", TFirma[0], "Verdana", 10, 0, 0, 0, 0, 5, y  , 0); y += 4; 
      Draw("STR", TFirma[1], "Verdana", 10, 0, 0, 0, 0, 5, y  , 0); y += 4; 
      Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, y  , 0); y += 4; 
      // Stepping back 2 puts the title at start+10, above the fourth company line at start+12; x
      // 85 keeps them apart.
      Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, y  , 0); y -= 2; 
      Draw("STR", "Potwierdzenie wywozu", "Verdana", 11, 1, 0, 0, 0, 85, y  , 0); y += 15; 
      // Each row spans x 10 to 200: widths 145+45, later 85+60+45.
      Draw("REC", 10, y  , 145, 5, 0, 0, 0, 1); 
      Draw("STR", "Adres", "Verdana", 10, 0, 0, 0, 0, 75  , (y+1)  , 0); 
      Draw("REC", 155, y  , 45, 5, 0, 0, 0, 1); 
      Draw("STR", "Data wywozu", "Verdana", 10, 0, 0, 0, 0, 165  , (y+1)  ,0); y += 5; 
      Draw("REC", 10, y  , 145, 13, 0, 0, 0, 1);
      Draw("STR", t[0], "Verdana", 10, 1, 0, 0, 0, 15  , (y+1)  , 0);
      Draw("STR", t[1], "Verdana", 10, 1, 0, 0, 0, 15  , (y+7)  , 0);
      Draw("REC", 155, y  , 45, 13, 0, 0, 0, 1);
      Draw("STR", t[2], "Verdana", 10, 1, 0, 0, 0, 165  , (y+5)  , 0);
      y += 13;
      Draw("REC", 10, y  , 85, 5, 0, 0, 0, 1);
      Draw("STR", "Trasa", "Verdana", 10, 0, 0, 0, 0, 45  , (y+1)  , 0);
      // At y+9 this value lands inside the 12-tall cell of the next row, below the header.
      Draw("STR", t[4], "Verdana", 10, 1, 0, 0, 0, 12  , (y+9)  , 0);
      Draw("REC", 95, y  , 60, 5, 0, 0, 0, 1);
      Draw("STR", "Wywieziono", "Verdana", 10, 0, 0, 0, 0, 115  , (y+1)  , 0);
      Draw("REC", 155, y  , 45, 5, 0, 0, 0, 1);
      Draw("STR", "Potwierdzenie", "Verdana", 10, 0, 0, 0, 0, 165  , (y+1)  , 0);
      y += 5;
      Draw("REC", 10, y  , 85, 12, 0, 0, 0, 1);
      Draw("REC", 95, y  , 20, 5, 0, 0, 0, 1);
      Draw("STR", "120 l", "Verdana", 10, 0, 0, 0, 0, 97  , (y+1)  , 0);
      Draw("REC", 115, y  , 20, 5, 0, 0, 0, 1);
      Draw("STR", "240 l", "Verdana", 10, 0, 0, 0, 0, 117  , (y+1)  , 0);
      Draw("REC", 135, y  , 20, 5, 0, 0, 0, 1);
      Draw("STR", "1,1 m3", "Verdana", 10, 0, 0, 0, 0, 137  , (y+1)  , 0);
      Draw("REC", 155, y  , 45, 12, 0, 0, 0, 1);
      y += 5;
      // Under the 5-tall headers these 7-tall cells total 12, matching the neighbouring cells.
      Draw("REC", 95, y  , 20, 7, 0, 0, 0, 1);
      Draw("REC", 115, y  , 20, 7, 0, 0, 0, 1);
      Draw("REC", 135, y  , 20, 7, 0, 0, 0, 1);
      // Adding 20 leaves 13 units below these 7-tall cells.
      y += 20; 
    }
  }
}
