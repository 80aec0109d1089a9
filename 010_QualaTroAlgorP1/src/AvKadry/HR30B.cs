/*
 * A00 hides tab HR30B3 for "Kadry"; A13 refreshes the HR30B grid.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.AvKadry {
	public class HR30B : AlgorBase {
	 public void A00() {
            
         if(nazFormatki == "Kadry") {
             HideTabs("HR30B3", true);
         }  
         }
 public void A13() {
            // Other combo values leave the grid unchanged.
            if(Combo == "CBPPK")
             GridRefresh("HR30B");
         
         }
}
}
