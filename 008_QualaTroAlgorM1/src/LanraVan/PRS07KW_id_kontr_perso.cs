/*
 * A03 copies element 0 of field id_kontr_perso into f_id_kontr_perso.
 */
namespace QualaTro.Algor.M1.LanraVan {
	using Microsoft.CSharp.RuntimeBinder;

	public class PRS07KW_id_kontr_perso : AlgorBase {

		public void A03() {
			this.TK = (object[])ReadField("id_kontr_perso");
			// This throws if the array read is null or empty.
			this.SaveField("f_id_kontr_perso", this.TK[0]);
		}
		
	}
}
