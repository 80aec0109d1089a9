/*
 * Cancels a sales invoice after user confirmation: reads the row's id, number and cancel flag,
 * stops if already cancelled, then flags it cancelled, zeroes linked item quantities, clears its
 * ledger entries between calls to a database function with -1 and 1, recolours the row and
 * refreshes the grid.
 */
namespace QualaTro.Algor.M1.SprzFunkcje
{
public class BSR01PF03A : AlgorBase
{
	public void A00()
	{
		T = ReadField((new string[] { "id", "nr_faktury", "anul" }));
		opis = (("Czy wykonać anulowanie faktury LABO numer " + T[1]) + " ?");
		k = ShowM(opis, "Sprzedaż", 4, 1);
		// Only a prompt result of 6 goes on; any other answer leaves the data untouched.
		if(k == 6)
		{
			if((T[2]))
			{
				ShowM("Faktura była już anulowana.", "Sprzedaż Labo", 0, 0);
				return;
			}
			SqlSetCommand(" UPDATE mg_sprzedaz SET anul=true WHERE id=:_id ", 0);
			SqlAddParameterT<int>("_id", T[0]);
			SqlOpenDml();
			s2 = @"
            					UPDATE mg_velsavik_pozycje SET ilosc = 0 WHERE id_mg_velsavik IN
            					(SELECT id FROM mg_velsavik WHERE id_mg_sprzedaz = :idd)
            				";
			SqlSetCommand(s2);
			SqlAddParameter("idd", T[0]);
			SqlOpenDml();
			SqlSetCommand(" SELECT modulf1.zsz_mg_sprzedaz_dok(:idd, -1::smallint) ", 0);
			SqlAddParameter("idd", T[0]);
			SqlOpenDml();
			// Ledger lines on accounts starting with 20 are kept but zeroed; all others are
			// deleted.
			s3 = @"
            					DELETE FROM ks_dekret WHERE id_mg_sprzedaz = :id_s AND konto !~'^20';
            					UPDATE ks_dekret SET kwota = 0.0, kwotaw = 0.0 WHERE id_mg_sprzedaz = :id_s;
            
            				";
			SqlSetCommand(s3);
			SqlAddParameter("id_s", T[0]);
			SqlOpenDml();
			SqlSetCommand(" SELECT modulf1.zsz_mg_sprzedaz_dok(:idd, 1::smallint) ", 0);
			SqlAddParameter("idd", T[0]);
			SqlOpenDml();
			SqlSetCommand(" UPDATE mg_sprzedaz SET icolor=14 WHERE id=:_id ", 0);
			SqlAddParameterT<int>("_id", T[0]);
			SqlOpenDml();
			ShowM("Anulowanie wykonane.", "Sprzedaż Labo", 0, 0);
			GridRefresh("SR01", T[0]);
		}
	}
}
}
