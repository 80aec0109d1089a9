/*
 * Checks the project chosen on panel PRO00 with produkcja.uprawnienia, then asks for a kind from
 * the PROPISMA dictionary and passes the current row's id and that kind to
 * produkcja.kopiowanie_oferty, then reloads grids PRO00P and PRO00PT.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.Produkcja
{
	public class BPRO00PCOPY : AlgorBase
	{
		public void A00()
		{
			TP = ReadFieldPanel("PRO00", "id");
			SqlSetCommand("  select produkcja.uprawnienia('Z'::text,:_id::text)");
			SqlAddParameterT<string>("_id", TP[0]);
			SqlOpenQuery();
			S = ReadSelect();
			// S[0] holds the function's single returned value; when it is false, nothing else runs
			// and result is set to false.
			if (!(S[0]))
			{
				ShowM("Projekt zamknięty", "Komunikat", 0, 2);
				result = false;
				return;
			}
			T = ReadField("id");
			if (!(IsEmpty(T[0])))
			{
				sel_com = @" select p.kods as v, p.opis as k
            			from firma_slownik f
            			left join firma_slownik_poz p on p.id_firma_slownik=f.id
            			where f.kods='PROPISMA'
            			order by p.kods
            		";
				_rodzaj = MyInputBox("ComboBox", "Wybierz rodzaj:", "Rodzaj", sel_com);
				// The literal "Cancel" is treated as the user backing out, so the database call is
				// skipped.
				if ((_rodzaj == "Cancel"))
				{
					ShowM("Przekopiowanie anulowane", "Projekt", 0, 0);
					return;
				}
				SqlSetCommand("select produkcja.kopiowanie_oferty(:_id::bigint,:_rodzaj::text)");
				SqlAddParameter("_id", T[0]);
				SqlAddParameter("_rodzaj", _rodzaj);
				SqlOpenDml();
				// Both grids are reloaded only after the call, so they reflect its changes.
				GridRefresh("PRO00P");
				GridRefresh("PRO00PT");
			}
		}
	}
}
