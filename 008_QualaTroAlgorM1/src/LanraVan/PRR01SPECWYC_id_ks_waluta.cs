/*
 * Snapshots typ_cennik and id_ks_waluta in A01, then A03 rereads them and clears
 * cennik_kontr_rodzaj when the second value differs from that snapshot.
 */
using QualaTro.Algor;
using System.Data.OleDb;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan {
	public class PRR01SPECWYC_id_ks_waluta : AlgorBase {
		public void A01(){//A01
			T1 = ReadField("typ_cennik","id_ks_waluta");
		}//A01

		public void A03(){//A03
			T2 = ReadField("typ_cennik","id_ks_waluta");
			if( IsEmpty(T2[(0)]) ){
				T2[(0)] = (0);
			}
			// A first value of 4 with an empty second value stops here, so the reset below is
			// skipped.
			if( (T2[(0)]==(4)) && IsEmpty(T2[(1)]) ){
				ShowM("Wypełnij rodzaj waluty!","Kraty",(0),2);
				return;
			}
			if( !(Equals(T1[(1)],T2[(1)])) ){
				SaveField("cennik_kontr_rodzaj",NULL);
			}
		}//A03
	}
}
