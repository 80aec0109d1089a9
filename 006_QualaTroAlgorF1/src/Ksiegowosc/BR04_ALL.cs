/*
 * Shows every ks_lokata column in a grid, with rows filtered through where_oddzial.
 */
using System.Windows.Forms;
using QualaTro;

namespace QualaTro.Algor.F1.Ksiegowosc {
	public class BR04_ALL : AlgorBase {
		public void A00() 
		{
			// Passes the row's oddzial and the oddzial() result, both cast to text.
			wh=" where_oddzial(oddzial::text,oddzial()::text) ";
			GridSelect("*","ks_lokata",wh,"","","","id_kontr_perso,nr_lokaty");
		}
	}
}
