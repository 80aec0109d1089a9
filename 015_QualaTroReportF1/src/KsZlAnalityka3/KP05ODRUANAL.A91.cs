using QualaTro.Algor;
namespace QualaTro.Report.F1.KsZlAnalityka3
{
    /// <summary>
    /// Klasa KP05ODRUANAL obsługuje wydruk analityki kont
    /// </summary>
    public partial class KP05ODRUANAL : ReportBase
    {
        #region PodstAlg
		// Algorytm wydruku analityki kont

		public void A91()
		{

		// pustaStrona
			raport_strona = true;

		// move_raport
			raport_move = true;

		// nazwa tytułu sprawozdania
			raport_nazwa = "Analityka kont";

		// nazwa tytułu sprawozdania dla listy dystrybucyjnej
			raport_nazwa_rm1 = nazwa_rm1;
			raport_nazwa_rm2 = nazwa_rm2;

		// Praca w trybie refresh_raportu jest selektywna
			raport_selekcja = true;

		RunAlgor("NAGLOWEK0");
 	    DruP("p05", beg_rap, "", "", "", "", "", "", "", "", "", "", "", "", "", "P+M", wn_k, ma_k);// linia tieret

		// Runs after the "p05" line has printed beg_rap, so only the first call prints the value
		// beg_rap arrived with; each later call prints "z przeniesienia" there.
		beg_rap = "z przeniesienia";

		// The two header rows, "p21" and "p22", are printed on every call.
		DruP("p21",                // naglowek z parametrem p-odrukowany-na=1
		"Konto", "", "", "", "", "",  "Nazwa konta",      "", "", "", "", "", "", "", "O",    "Kwota", "zł");
		DruP("p22",               // naglowek z parametrem p-odrukowany-na=2
		"",      "Data    Tp", "_  Rap",  "Nr", "Poz", "Sd",   "Nr", "Lp", "Data VAT", "Nr dowodu", "Opis", "K",  "S", "Os.", "",     "Wn",    "Ma");

		// An empty konto_str means no account is in progress, so no account line is started.
		if(konto_str != "")
			{
			// dru picks the target: DruP for the printout, DruY for the alternative output, with
			// the same "e02" fields.
			if(dru)
			DruP("e02", konto_str, "", "", "...", "", nazwa_str, "", "", "", "", "", "", "", "", "...", "", "");
			else
			DruY("e02", konto_str, "", "", "...", "", nazwa_str, "", "", "", "", "", "", "", "", "...", "", "");
			}
		} // A91

		#endregion
    } // KP05ODRUANAL
} // namespace QualaTro.Report.F1.KsZlAnalityka3
