/*
 * Snapshots two fields in A01, rereads them in A03, and clears cennik_kontr_rodzaj when
 * id_ks_waluta has changed; A01 must run first so T1 is filled.
 */
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.LanraVan {
	public class PRR01_id_ks_waluta : QualaTro.Algor.AlgorBase {

		public void A01 () { 
			T1 = (object[]) ReadField (new string[] {
   				"typ_cennik", 
   				"id_ks_waluta" });
		} 

		public void A03 () { 
			T2 = (object[]) ReadField (new string[] {
   				"typ_cennik", 
   				"id_ks_waluta" });
			if (IsEmpty (T2[0])) T2[0] = 0;
			// When the type is 4 and id_ks_waluta is empty, a message is shown and nothing is
			// saved.
			if (T2[0] == 4 && IsEmpty (T2[1])) {
				ShowM ("Wypełnij rodzaj waluty!", "Kraty", 0, 2); 
			} else { 
				if (!Equals (T1[1], T2[1])) SaveField ("cennik_kontr_rodzaj", NULL); 
			}
		}
	}
}
