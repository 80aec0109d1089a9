/*
 * Copies one or more sales invoices into a new period, date and register chosen by the user, then
 * reports how many were copied. It reads the current grid row, gets today's date from the server
 * and derives a default target period. It then shows a four-field input box and warns before
 * copying a single invoice again. Finally it calls one of two database functions, depending on
 * whether the register changed, and maps the returned code to a message.
 */
using QualaTro.Algor.M1.SprzFunkcje;

namespace QualaTro.Algor.M1.SprzFunkcje
{
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]
	public partial class MGPRZEPISANIEFAKTURONE : AlgorBase
	{

		public void A00()
		{
			// Nothing happens on an empty grid.
			il = RecCount();
			if (il > 0)
			{
				TGr = ReadField("id", "id_mg_rejestry", "rok_kal", "mc_kal", "b_przepisana");

				SqlSetCommand(" SELECT now()::date ");
				SqlOpenQuery();
				TNow = ReadSelect();

				data = TNow[0];
				// The third column is true when the row's year and month come before the module's
				// current period, compared as a tuple.
				SqlSetCommand("SELECT moduly.rok_kal,moduly.mc_kal,(:r,:m)<(moduly.rok_kal,moduly.mc_kal) FROM iksys.moduly WHERE moduly.modul::text = 'M1'::text ");
				SqlAddParameterT<short>("r", TGr[2]);
				SqlAddParameterT<short>("m", TGr[3]);
				SqlOpenQuery();
				T = ReadSelect();
				// An earlier row defaults to the module's period; otherwise the default is the
				// month after the row's. For example, 2023/12 gives month 13, which rolls over to
				// 2024/1.
				if (T[2])
				{
					rr = T[0];
					mm = T[1];
				}
				else
				{
					rr = TGr[2];
					mm = TGr[3] + 1;
					if (mm == 13)
					{
						rr = rr + 1;
						mm = 1;
					}
				}

				_rej = TGr[1];
				SqlSetCommand("SELECT rejestr FROM mg_rejestry WHERE id=:_id");
				SqlAddParameterT<long>("_id", TGr[1]);
				SqlOpenQuery();
				REJ = ReadSelect();
				// Defaults follow the order of the four input controls, with the month zero-padded
				// to "03" and so on.
				def = ToString(rr) + "|@|" + ToString(PadLeft(ToString(mm), 2, "0")) + "|@|" + data + "|@|" + ToString(REJ[0]);

				sel1 = "SELECT wartosc as v, wartosc as k FROM iksys.sl_literalny WHERE kods='ROK' and wartosc::integer >= (SELECT rok_kal FROM iksys.moduly where modul='M1') ORDER BY wartosc DESC";
				sel2 = "SELECT wartosc::int as v,wartosc||' '||opis as k FROM iksys.sl_literalny WHERE kods='MC' ORDER BY v";
				string sel3 = "select id as v , rejestr as k from mg_rejestry order by k";
				// The date picker takes no list, so its query segment stays empty.
				string sel = sel1 + " |@| " + sel2 + " |@| |@|  " + sel3;
				KmC = MyInputBox("ComboBox|@|ComboBox|@|DateTimePicker|@|ComboBox", "Rok nowej faktury|@|M-c nowej faktury|@|Data nowej faktury|@|Rejestr", def, sel);
				c = "|@|";
				if (KmC != "Cancel")
				{
					// The multi-character separator becomes a single character before splitting.
					KmC = Replace(KmC, c, "«");
					TKmC = SplitToTabl(KmC, "«");
					_rok = ToInt(TKmC[0]);
					_miesiac = ToInt(TKmC[1]);
					_data = ToDate(TKmC[2]);
					_rej = ToInt(TKmC[3]);
				}
				else
					return;

				// With no selection, only the current row's id is used; otherwise st can hold
				// several comma-separated ids.
				st = GridSelRow();
				if (IsEmpty(st))
				{
					st = TGr[0];
				}
				if (SplitCount(ToString(st), ",") == 1)
				{
					if (IsEmpty(TGr[4]))
					{
						TGr[4] = false;
					}
					// Any answer other than 6 cancels the copy.
					if (TGr[4])
					{
						u = ShowM("Uwaga \n \nFaktura była już przepisana.\n \n Czy chcesz ją przepisać ponownie?", "Sprzedaż", 4, 2);
						if (u != 6)
						{
							return;
						}
					}
				}
				// The register-aware function is used only when the chosen register differs from
				// the row's register.
				if (TGr[1] != _rej)
				{
					SqlSetCommand(" SELECT mg.mg_fas_przepisanie_r(:id_r::bigint, :r::smallint, :m::smallint, :d::text, :idd::text,:_rok::integer, :_miesiac::integer, false,:_id_rej::bigint) ");

					SqlAddParameter("id_r", TGr[1]);
					SqlAddParameter("r", TGr[2]);
					SqlAddParameter("m", TGr[3]);
					SqlAddParameterT<short>("_rok", _rok);
					SqlAddParameterT<short>("_miesiac", _miesiac);
					SqlAddParameter("d", _data);
					SqlAddParameter("idd", st);
					SqlAddParameterT<long>("_id_rej", _rej);
					SqlOpenQuery();
				}
				else
				{
					SqlSetCommand(" SELECT mg.mg_fas_przepisanie(:id_r::bigint, :r::smallint, :m::smallint, :d::text, :idd::text,:_rok::integer, :_miesiac::integer, false) ");
					SqlAddParameter("id_r", TGr[1]);
					SqlAddParameter("r", TGr[2]);
					SqlAddParameter("m", TGr[3]);
					SqlAddParameterT<short>("_rok", _rok);
					SqlAddParameterT<short>("_miesiac", _miesiac);
					SqlAddParameter("d", _data);
					SqlAddParameter("idd", st);
					SqlAddParameterT<long>("_id_rej", _rej);
					SqlOpenQuery();
				}

				// A positive value is the number of invoices copied, and the grid is refreshed
				// only in that case.
				TW = ReadSelect();
				if (TW != null)
				{
					if (TW[0] > 0)
					{
						GridRefresh("SR01");
						ShowM("Przepisanie zakończone. Przepisano " + ToString(TW[0]) + " faktur(y).", "Sprzedaż", 0, 0);
					}
					else if (TW[0] == -1)
						ShowM("Rok i mc jest archiwalny", "Sprzedaż", 0, 2);
					else if (TW[0] == 0)
						ShowM("Brak faktur do przepisania", "Sprzedaż", 0, 2);
					else if (TW[0] == -2)
						ShowM("Brak symbolu dowodu w module Księgowość.", "Sprzedaż", 0, 2);
				}
			}
		}
	}
}
