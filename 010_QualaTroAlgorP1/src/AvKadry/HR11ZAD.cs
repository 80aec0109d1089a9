/*
 * A00 hides the HR11ZAD tabs every time, with no condition.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.AvKadry {
	public class HR11ZAD : AlgorBase {
	 public void A00() {
            HideTabs("HR11ZAD", true);
        
         }
}
}
