/*
 * Fills in the report's title, subtitle and centered selection criteria, then the column-header
 * rows. Summary mode (zbiorczy) gets its own title and two header rows. Otherwise a carried-over
 * row comes first, then two header rows whose overdue-day ranges are built from d0–d5.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozWiekowe
{
	/// <summary>
	/// Raport Zaległości i struktury wiekowe
	/// </summary>
	public partial class STRWIEKOWE : ReportBase
	{
		public void A91()
		{
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Struktury wiekowe wg konta";
			if (zbiorczy)
			{
				raport_nazwa = "Transakcje przeterminowane";
			}

			raport_nazwa_rm1 = MiesiacRok(mcKal, rokKal);
			raport_nazwa_rm2 = "";

			raport_selekcja = true;
			RunAlgor("NAGLOWEK1", 0);
			// The criteria text is centered on 140. For example, a width of 60 gives x = 140 - 30
			// = 110.
			raport_dp2 = ToInt(LengthText(Kryteria, "Verdana", 11, 1));
			x = 140 - raport_dp2 / 2d;
			Draw("STR", Kryteria, "Verdana", 11, 1, 0, 0, 0, x, 29, 0);

			x8 = "∞";

			if (zbiorczy)
			{
				DruP("z01", "Konto", "Nazwa konta   ", "Data", "Termin", "Rok", "Mc", "Reje", "Nr", "Kwota", "Saldo", "Saldo", "Dni", "Opis");
				DruP("z02", "", "Nr faktury", "faktury", "płatności", "", "", "str", "velsavik.", "faktury", "", "przetermin.", "zwłoki", "");
				// Returning here skips the carried-over row and the day-range headers.
				return;
			}

			DruP("p16", "z przeniesienia", konto_old, "", "", "", "", tr[0], tr[1], tr[2], tr[3], tr[4], tr[5], tr[6], tr[7]);

			// Each range starts one past the previous bound. For example, d1 = 30 gives "31 - …".
			// The last range is open-ended up to x8.
			DruP("p01", "Nazwa", "konta", "Data", "Termin", "Dni", "Il. dni", "Saldo", "Terminowe",
			  ToString(d0) + " - " + ToString(d1),
			  ToString(d1 + 1) + " - " + ToString(d2),
			  ToString(d2 + 1) + " - " + ToString(d3),
			  ToString(d3 + 1) + " - " + ToString(d4),
			  ToString(d4 + 1) + " - " + ToString(d5),
			  ToString(d5 + 1) + " - " + x8);

			DruP("p02", "Konto", "Nr faktury", "faktury", "płatności", "zwłoki", "ter.pł.", "", "", "", "", "", "", "", "");
		}
	}
}
