/*
 * A07 passes one fixed key to the inherited ReloadComboData, with nothing else added to AlgorBase.
 */
using System.Windows.Forms;

using QualaTro.Algor;


namespace QualaTro.Algor.M1.DalmeLor {
	public class PKPS09_GRSPRZ : AlgorBase {
		public void A07 (){
			ReloadComboData("PKPS09_id_zallelor_slsprz");
		}
	}
}
