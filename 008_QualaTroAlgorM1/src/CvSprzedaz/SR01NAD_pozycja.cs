/*
 * Sets lporz to the next number after the highest lporz already stored for the same id_mg_sprzedaz
 * and pozycja.
 */
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.CvSprzedaz
{
	// ______________________________________________________________________________
	//         Eden.Algor.M1.CvSprzedaz.SR01NAD_pozycja.cs
	// ______________________________________________________________________________
	
	public class SR01NAD_pozycja : QualaTro.Algor.AlgorBase
	{
		public void A03()
		{
			TGr = ReadField("id_mg_sprzedaz","pozycja");
			// coalesce turns an empty group's null max into 0, so the first entry gets 1, while
			// existing values 1 and 3 give 4.
			SqlSetCommand(" SELECT coalesce(max(lporz),0)+1 FROM mg_sprzedaz_opis WHERE id_mg_sprzedaz = :_id_mg_sprzedaz AND pozycja=:_pozycja");
			SqlAddParameter("_id_mg_sprzedaz", TGr [0]);
			SqlAddParameter("_pozycja", TGr [1]);
			SqlOpenQuery();
			TKpr = ReadSelect();
			SaveField("lporz", TKpr [0]);
		}
	}
}
