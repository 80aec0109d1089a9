/*
 * Fills the grid from the view v_kasabank_rozrachunki with the rows for the master record's
 * id_kontr_perso, leaving out rows whose stanf is 'R' and sorting them; when that id is empty, it
 * shows a message and loads nothing.
 */
namespace QualaTro.Algor.F1.Ksiegowosc
{
	public class KSKR04RNIER : AlgorBase
	{
		public void A00()
		{
			T = ReadFieldMaster("id_kontr_perso");
			if (IsEmpty(T[0]))
			{
				ShowM("Uzupełnij najpierw kontrahenta!", "Komunikat");
				return;
			}
		
			_select = "id, id_kontr_perso, nr_dowodu, opera, konto, d_dowodu, term_p, kwota, sd, ndowo, kb, nrkb, rok_kal, mc_kal, icolor, id_ks_faz, id_ks_waluta, kwotaw, id_ks_rejestry, id_ks_velsavik, id_mg_sprzedaz, id_ks_rozrachunki, opis";
			_from = "v_kasabank_rozrachunki";
			_order = "nr_dowodu, konto, opera";
			GridSelect(_select, _from, "stanf!='R' and id_kontr_perso=" + T[0], "", "", "", _order);
		}
	}
}
