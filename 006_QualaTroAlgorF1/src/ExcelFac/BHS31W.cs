/*
 * Imports rows from a spreadsheet the user picks into a database tax routine, for the year and
 * month chosen in the HS31 toolbar. The first nine cells of each row with a non-empty first cell
 * are sent as text to a database function, and any message it returns is shown. After the loop, a
 * second database call runs for the same period and the HS31 grid is refreshed.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.ExcelFac
{
	public class BHS31W : AlgorBase
	{
		public void A00()
		{
			// The nine slots match the nine text parameters k0 to k8, so cells past column 9 are
			// never read.
			v = Tabl(new object[9]);
			rk = GetToolStripValue("HS31", "HS31_rok_kal");
			if (ToString(rk) != "Wszystkie lata")
			{
				rk = ToInt(rk);
			}
			else
			{
				ShowM("Proszę wybrać prawidłowy rok", "Komunikat", 0, 2);
				return;
			}
			mk = GetToolStripValue("HS31", "HS31_mc_kal");
			if (ToString(mk) != "Wszystkie miesiące")
			{
				mk = ToInt(mk);
			}
			else
			{
				ShowM("Proszę wybrać prawidłowy mc", "Komunikat", 0, 2);
				return;
			}
			// When this period check returns true, the method stops before any file is opened.
			TN = RMKalArchiw("P1", rk, mk);
			if (TN)
			{
				ShowM("Miesiąc archiwalny w PŁACACH! Nie można importować danych.", "Komunikat.", 0, 2);
				return;
			}
			ShowM("Proszę wzkazać plik z danymi z miesiąca \n " + MiesiacRok(mk, rk), "Komunikat", 0, 0);
			XlsOpen(0);
			XlsSetNumberColumns("3,4,5,6,7,8,9");
			kolumny = XlsColumnCount();
			rekordy = XlsRowCount();
			ProgressStart();
			for (int r = 1; r <= rekordy; r++)
			{
				for (int c = 1; c <= kolumny && c <= 9; c++)
				{
					dane = XlsRead(r, c);
					v[c - 1] = dane;
				}
				if (!IsEmpty(v[0]))
				{
					s2 = " select place.fac_podatek(:r::int2,:m::int2,array[\r\n            \t\t\t\t\t\t:k0::text,:k1::text,:k2::text,:k3::text, :k4::text,:k5::text,:k6::text,:k7::text,:k8::text ]) ";
					SqlSetCommand(s2);
					SqlAddParameterT<short>("r", rk);
					SqlAddParameterT<short>("m", mk);
					for (int k = 0; k < 9; k++)
					{
						SqlAddParameterT<string>("k" + k, "" + v[k]);
					}
					SqlOpenQuery(2);
					T = ReadSelect(2);
					if (!IsEmpty(T[0]))
					{
						ShowM(T[0], "Komunikat", 0);
					}
				}
			}
			XlsClose();
			// A row count of -1 skips the final call and the grid refresh, and only stops the
			// progress display.
			if (rekordy != -1)
			{
				SqlSetCommand(" select place.kontrakty_pit(:r::smallint,:m::smallint) ");
				SqlAddParameterT<short>("r", rk);
				SqlAddParameterT<short>("m", mk);
				SqlOpenDml();
				GridRefresh("HS31");
				ProgressStop();
				ShowM("Wczytywanie zakończone", "Komunikat", 0, 0);
			}
			else
			{
				ProgressStop();
			}
		}
	}
}
