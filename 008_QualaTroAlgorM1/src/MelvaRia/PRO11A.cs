/*
 * Fills three description fields on the PRO11A panel from one database query keyed by the panel's
 * id, and A01 runs that same refresh.
 */
using System.Windows.Forms;
using Npgsql;

using QualaTro.Algor;

namespace QualaTro.Algor.M1.MelvaRia
{
	public class PRO11A : AlgorBase
	{
		public void A01()
		{
			A34();
		}

		public void A03()
		{
			ShowImageW("path_folder");
		}

		public void A34()
		{
			T=ReadFieldPanel("PRO11A","id");
			s1=@"	SELECT
			 			produkcja.wiazki_opis(nr_klient,nazwa_projektu,1) as f_projekt,
		     produkcja.wiazki_opis(nr_klient,nazwa_projektu,2) as f_wzorzec,
		     produkcja.wiazki_opis(nr_klient,nazwa_projektu,3) as f_koszyk
		FROM produkcja.wiazki_klient
		WHERE id=:_id
			";

			SqlSetCommand(s1);
			// The first value read from the panel's id field is bound as a long to the :_id
			// placeholder.
			SqlAddParameterT<long>("_id",T[0]);
			SqlOpenQuery();
			TT=ReadSelect();
			// If no row matches, three empty strings are used so that the reads of TT[0] to TT[2]
			// below still work and the fields are cleared.
			if(!IsSelect)
				TT=Tabl("","","");



			SetValue("PRO11A","f_projekt",ToString(TT[0]));
			SetValue("PRO11A","f_wzorzec",ToString(TT[1]));
			SetValue("PRO11A","f_koszyk",ToString(TT[2]));


		}
	}
}
