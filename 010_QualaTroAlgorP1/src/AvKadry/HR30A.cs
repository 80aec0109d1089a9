/*
 * A00 hides the HR30A2 tab only when nazFormatki equals "Kadry".
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.AvKadry {
	public class HR30A : AlgorBase {
	 public void A00() {
            
         if(nazFormatki == "Kadry") {
             HideTabs("HR30A2",true);
         } } }
}
