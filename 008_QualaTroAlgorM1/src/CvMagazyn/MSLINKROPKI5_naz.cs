using System;
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.CvMagazyn
{
	/// <summary>
	/// Algorytm MSLINKROPKI5 (Porównanie ropki w slinkowanych kartotekach) szukanie ropki w kat. 
	/// </summary>
	public class MSLINKROPKI5_naz : AlgorBase
	{
		/// <summary>
		/// Metoda szukająca kodu i nazwy w kat. slinkowanych
		/// </summary>
		public void A05()
		{
			TGrid = ReadFieldMaster ("id_mg_magazyny");
			SqlSetCommand (" SELECT id_mg_aslin FROM mg_magazyny WHERE id = :idd ");
			SqlAddParameter ("idd", TGrid [0]);
			SqlOpenQuery ();
			TAslin = ReadSelect ();
			indeks = GetToolStripValue ("MSLINKROPKI5", "MSLINKROPKI5_ind");
			nazwa = GetToolStripValue ("MSLINKROPKI5", "MSLINKROPKI5_naz");
			if (StartsWith (indeks, "+"))
				indeks = ""; 
			if (StartsWith (nazwa, "+"))
				nazwa = "";
			indeks = ReplaceAsci (indeks, 92, 0); //zastąpienie znaków \ w 'indeks'
			nazwa = ReplaceAsci (nazwa, 92, 0); //zastąpienie znaków \ w 'nazwa'
			indeks = Convert.ToString ((object)indeks).Replace ("'", "''"); //podwojenie apostrofów w 'indeks'
			nazwa = Convert.ToString ((object)nazwa).Replace ("'", "''"); //podwojenie apostrofów w 'nazwa'
			wh = "";
			if (Length (indeks) > 0)
				if (Length (nazwa) > 0)
					wh = "indek ~* '" + indeks + "' and nazwa ~* '" + nazwa + "' and statu = false and id_mg_aslin = " + ToString (TAslin [0]); //szukanie wartości wsp. indeksu i nazwy
				else
					wh = "indek ~* '" + indeks + "' and statu = false and id_mg_aslin = " + ToString (TAslin [0]); //szukanie wartości wsp. indeksu 
			else
				if (Length (nazwa) > 0)
					wh = "nazwa ~* '" + nazwa + "' and statu = false and id_mg_aslin = " + ToString (TAslin [0]); //szukanie wartości wsp. nazwy 
				else
					wh = "statu = false and id_mg_aslin = " + ToString (TAslin [0]); 
			pola = "id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy";
			GridSelect (pola, "mg_slin", wh, "", "", "", "indek");
			GridFirstRec ();
		}
	}
}
