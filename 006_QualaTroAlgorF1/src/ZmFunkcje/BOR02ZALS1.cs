/*
 * Asks whether a payment should count as a prepayment on an order and, if confirmed, inserts a
 * link row into mg_zam_zaliczki and refreshes the related grids.
 */
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.F1.ZmFunkcje
{
	public class BOR02ZALS1 : AlgorBase
	{
		//B/ procedura A00: kod zdarzenia
		public void A00()
		{
			il = RecCount();
			// With a record count of zero nothing is read or asked.
			if (il>0) {
				T = (object[])ReadField("id_mg_zam_obce","id_ks_kasa_poz","id_ks_bank_poz","id");
				k = ShowM("Czy chcesz zakwalifikować zapłatę jako zaliczkę pod zamówienie ?","Zamówienia",4,1);
				// 6 equals DialogResult.Yes in Windows Forms; any other answer skips the insert.
				if (k==6) {
					s1 = @" 
            				insert into mg_zam_zaliczki(id_mg_zam_obce,id_ks_kasa_poz,id_ks_bank_poz)
            				values(:id_zam,:id_kasa,:id_bank)
            			";
					SqlSetCommand(s1);
					SqlAddParameterT<long>("id_zam",T[0]);
					SqlAddParameterT<long>("id_kasa",T[1]);
					SqlAddParameterT<long>("id_bank",T[2]);
					SqlOpenDml();
					GridRefresh("OR02ZAL");
					RefreshCounters("OR02ZAL");
					// The fourth field read, id, is passed with this refresh.
					GridRefresh("OR02ZALS",T[3]);
				}
			}
		}
	}
}
