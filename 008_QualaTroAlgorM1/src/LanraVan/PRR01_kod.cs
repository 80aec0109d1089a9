/*
 * Hands its third step to PRR02_kod and adds no logic of its own.
 */
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.LanraVan {
	public class PRR01_kod : QualaTro.Algor.AlgorBase {
	
		/// <summary>
		/// call: PRR02_kod(3)<br/>
		/// </summary>
		public void A03 () {
			RunAlgor ("PRR02_kod", 3);
		}
	}
}
