/*
 * Draws a page header: four company lines, a title from Def[0] and naz_kal with month and year,
 * two more company lines and a page number, then moves by a line and passes TNazAA and TNazBB to
 * DruT.
 */
using System.IO.Ports;
using System.Drawing.Printing;
using System.Data.OleDb;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsRapKosz
{
  public partial class RAPKOSZ1OLD : ReportBase
  {
   //******************************
   //**       Funkcja rysuje      
   //******************************
   public void A91()
    {
      Draw("STR", this.TFirma [0], "Verdana", 10, 1, 0, 0, 0, 5, 5, 0);
      Draw("STR", this.TFirma [1], "Verdana", 10, 1, 0, 0, 0, 5, 9, 0);
      Draw("STR", this.TFirma [2], "Verdana", 10, 0, 0, 0, 0, 5, 13, 0);
      Draw("STR", this.TFirma [3], "Verdana", 10, 0, 0, 0, 0, 5, 17, 0);
      // Both offsets are reset on every call, so no earlier value carries over.
      skraj1=0; skraj2=0;
      // Only orientation 1 shifts the right-hand items, by 65; skraj1 stays 0 either way.
      if (orientacja==1)
      { skraj1=0;
          skraj2=65;
      }
      Draw("STR", Def[0] + naz_kal, "Verdana", 13, 1, 0, 0, 0, 88+skraj1, 14, 0);
      Draw("STR", MiesiacRok(p_mckal, p_rokkal), "Verdana", 11, 1, 0, 0, 0, 100+skraj1, 20, 0);
      Draw("STR", TFirma [6],"Verdana", 10, 1, 0, 0, 0, 150+skraj2, 5, 0);
      Draw("STR", TFirma [7],"Verdana", 10, 0, 0, 0, 0, 190+skraj2, 10, 0);
      Draw("NRS", "Strona + | Strona +/ *","Verdana", 11, 1, 0, 0, 0, 170+skraj2, 20, 0);
      LineMove(1, 20);
      // DruT runs after all header drawing and the line move.
      DruT("p21",TNazAA);DruT("p22",TNazBB);
    }//koniec funkcji A91
    //******************************
  }//koniec klasy

}//koniec przestrzeni nazw
