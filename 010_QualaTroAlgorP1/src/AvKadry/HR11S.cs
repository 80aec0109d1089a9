/*
 * Refreshes the HR11S grid from A13 when Combo names one of three listed combo boxes; any other
 * Combo value does nothing.
 */
using System.Drawing.Text;
using System.ComponentModel.Design;

using QualaTro.Algor;

namespace QualaTro.Algor.P1.AvKadry
{
 public class HR11S : AlgorBase
 {
  public void A13() //Pokaż przypisane umowy
  { //CBROK,CBHR11S1,CBHR11S2
   if (Combo=="CBROK")
    GridRefresh("HR11S");
   if (Combo=="CBHR11S1")
    GridRefresh("HR11S");
   if (Combo=="CBHR11S2")
    GridRefresh("HR11S");

  }

  
 }
}
