/*
 * Draws a page header: four company lines at fixed left positions, then a title, two name strings,
 * two more company fields and a page-number item, whose x positions depend on orientacja; it then
 * calls LineMove and, when selekcja is set, DruSel.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlZois3
{
  public partial class ZOISZL3D : ReportBase
  {
       
    public void A57()
    {
    Draw("STR",TFirma[0],"Arial", 10, 1, 0, 0, 0, 5,5,0);
    Draw("STR",TFirma[1],"Arial", 10, 1, 0, 0, 0, 5,9,0);
    Draw("STR",TFirma[2],"Arial", 10, 0, 0, 0, 0, 5,13,0);
    Draw("STR",TFirma[3],"Arial", 10, 0, 0, 0, 0, 5,17,0);
    // The value 2 selects the smaller x offsets (for example, the title at 85 instead of 125); any
    // other value falls to the second branch.
    if(orientacja==2)
    { 
    Draw("STR","Zintegrowany System Zarządzania <eden>","Verdana", 7, 0, 207, 207, 207, 85,5,0);
    // Only an exact, case-sensitive match on REA gets the longer title, placed further left.
    if(idfirm == "REA")
        { 
              Draw("STR","Synthetic account /Zestawienie obrotów i sald/ ","Verdana", 12, 1, 0, 0, 0, 55,10,0);
        }
        else
        {
        Draw("STR","Zestawienie obrotów i sald ","Verdana", 11, 1, 0, 0, 0, 85,10,0);
        }     
        // Both names are drawn at y 16 at different x positions, whatever their contents.
        Draw("STR",nazwa_rm1,"Verdana", 10, 1, 0, 0, 0, 87,16,0);
       Draw("STR",nazwa_rm2,"Verdana", 10, 1, 0, 0, 0, 70,16,0);
    Draw("STR",TFirma[8],"Verdana", 10, 0, 0, 0, 0, 160,5,0);
    Draw("STR",TFirma[7],"Verdana", 10, 0, 0, 0, 0, 195,9,0);
    Draw("NRS","Strona + | Strona +/ *","Verdana",10,0,0,0,0,175,16,0);
    }
    else
    { 
    Draw("STR","Zintegrowany System Zarządzania <eden>","Verdana", 7, 0, 207, 207, 207, 110,5,0);
      if(idfirm == "REA")
        { 
              Draw("STR","Synthetic account /Zestawienie obrotów i sald/ ","Verdana", 11, 1, 0, 0, 0, 95,10,0);
        }
        else
        {
        Draw("STR","Zestawienie obrotów i sald ","Verdana", 11, 1, 0, 0, 0, 125,10,0);
        }       
       Draw("STR",nazwa_rm1,"Verdana", 10, 1, 0, 0, 0, 140,16,0);
       Draw("STR",nazwa_rm2,"Verdana", 10, 1, 0, 0, 0, 120,16,0);
    Draw("STR",TFirma[8],"Verdana", 10, 0, 0, 0, 0, 240,5,0);
    Draw("STR",TFirma[7],"Verdana", 10, 0, 0, 0, 0, 265,9,0);
    Draw("NRS","Strona + | Strona +/ *","Verdana",10,0,0,0,0,260,16,0);
    }
    // Runs in both layouts, after every header item is drawn.
    LineMove(4,"p01");
    // DruSel is called only when selekcja is true, and after LineMove.
    if(selekcja)
       {
        DruSel();
       
       }
    }
    
  }
}
