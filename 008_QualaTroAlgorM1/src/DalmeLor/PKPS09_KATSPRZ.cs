/*
 * A07 passes the inherited ReloadComboData a key equal to the name of the class PKPS09_GRSPRZ.
 */
using System.Windows.Forms;

using QualaTro.Algor;


namespace QualaTro.Algor.M1.DalmeLor {
	public class PKPS09_KATSPRZ : AlgorBase {
		public void A07 (){
			ReloadComboData("PKPS09_GRSPRZ");
		}
	}
}
