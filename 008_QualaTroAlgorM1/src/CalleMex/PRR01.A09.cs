/*
 * Validates an offer before it is saved and stops at the first blocking error by setting result to
 * false and returning. Entered values are first checked by the database function kraty.cena_valid.
 * Local checks follow on the sub-order number, the currency, the delivery address and the dates. A
 * last query warns when the foreign order number is already used on other offers.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex {
		/// <summary>
		/// Algorytm zapisu oferty
		/// </summary>
	public partial class PRR01 : AlgorBase {
		public void A09() {
			#region Czytaj zmienne z pliku oraz stałe
	
			// The flag is cleared here, so the tab is entered only on a call where b_Wycena is
			// still set.
			if (b_Wycena) { EnterTabPage("Wycena"); b_Wycena = false; }

			T = ReadField(
				"sort_cena",
				"typ_cennik",
				"typ_kalk",
				"kwota",
				"typ_kalk_k",
				"kwota_k",
				"typ_kalk_s",
				"kwota_s",
				"id_ks_waluta",
				"nr_zlec",
				"nr_podzlec");

				#endregion// Czytaj zmienne z pliku oraz stałe

			// The function returns an empty string when the prices pass. Any other text is shown
			// as the error message, and the save is refused.
			SqlSetCommand(@" SELECT kraty.cena_valid(:sort_cena::integer, :typ_cennik::integer, :typ_kalk::integer, :kwota::numeric, :typ_kalk_k::integer, :kwota_k::numeric, :typ_kalk_s::integer, :kwota_s::numeric) ");  // 0
			SqlAddParameterT<short>("sort_cena", T[0]);
			SqlAddParameterT<short>("typ_cennik", T[1]);
			SqlAddParameterT<short>("typ_kalk", T[2]);
			SqlAddParameterT<decimal>("kwota", T[3]);
			SqlAddParameterT<short>("typ_kalk_k", T[4]);
			SqlAddParameterT<decimal>("kwota_k", T[5]);
			SqlAddParameterT<short>("typ_kalk_s", T[6]);
			SqlAddParameterT<decimal>("kwota_s", T[7]);
			SqlOpenQuery(0);
			TC = ReadSelect(0);
			if (TC[0] != "") { ShowM(TC[0], "Kraty", 0, 2); result = false; return; }

			if (!IsEmpty(T[9]) && IsEmpty(T[10])) { ShowM("Uzupełnij numer podzlecenia", "Oferty", 0, 2); result = false; return; }
			// An empty price list type becomes 0, so the comparison with 4 on the next line works
			// on a number.
			if (IsEmpty(T[1])) T[1] = 0;
			// This only warns. The save still continues when the currency is missing.
			if (T[1] == 4 && IsEmpty(T[8])) ShowM("Przy wersji cennika: Kontrahent walutowy \n Proszę wypełnić pole 'Waluta'", "Oferty", 0, 2); 
			RunAlgor("PRR01_nr_podoferty", 3);

            #region -- Pobranie danych --
            DN = ReadField(
				"data_zlec",
				"data_waznosci",
				"data_zadana",
				"data_potwierdzenia",
                "nr_oferty",
                "nr_zlec_obcy",
                "id",
                "transport_nasz",
                "ulica"
			);

            // This marks the save as failed but does not return, so the date checks below still
            // run and can show their own message.
            if (!DN[7]) {
				if (!IsEmpty(DN[8]))
				{
					ShowM("'Adres wysyłki' uzupełniamy tylko w przypadku wybrania rodzaju transportu 'Nasz do klienta'\nWykasuj adres lub popraw parametr Transport 'Nasz do klienta'", "Kraty", 0, 2);
					result = false;
				}
			}

            // Each optional date is compared only when filled. It must not fall before the offer
            // date in DN[0].
            if (!IsEmpty(DN[1]) && (DN[1] < DN[0])) { ShowM("Data ważności oferty nie może być wcześniejsza od daty oferty", "Komunikat", 0, 3); result = false; return; }
            if (!IsEmpty(DN[2]) && (DN[2] < DN[0])) { ShowM("Data żądana oferty nie może być wcześniejsza od daty oferty", "Komunikat", 0, 3); result = false; return; }
            if (!IsEmpty(DN[3]) && (DN[3] < DN[0])) { ShowM("Data potwierdzona oferty nie może być wcześniejsza od daty oferty", "Komunikat", 0, 3); result = false; return; }
            // Sprawdź czy istnieje już na innej ofercie
            if (!IsEmpty(DN[5])) {
                // Matching offers are numbered by row_number. Rows where lporz % 5 = 1 (rows 1, 6,
                // 11…) start a new line, so the list shows five offers per line.
                s1 = @"
            			 SELECT comma_concat(case when lporz % 5 = 1 then E'\n' else '' end||oferta)
            			 FROM ( SELECT row_number() over (partition by null) as lporz, oferta
            			  	  FROM (
            			 	   	SELECT o.nr_oferty||'/'||o.nr_podoferty||'/'||r.rejestr||'/'||o.rok_kal as oferta
            			 	   	FROM kraty.kro_zlec o
            			 	   	JOIN kraty.kr_rejestry_ofert r ON r.id = o.id_kr_rejestry_ofert
            			 	   	WHERE o.nr_zlec_obcy = :_nr_zlec_obcy AND nr_oferty != :_nr_oferty AND o.id != :_id_oferty
            			 	   	ORDER BY nr_oferty, nr_podoferty
            					) x
            				) z
            			";
                SqlSetCommand(s1);
                SqlAddParameter("_nr_oferty", DN[4]);
                SqlAddParameterT<string>("_nr_zlec_obcy", DN[5]);
                SqlAddParameterT<long>("_id_oferty", DN[6]);
                SqlOpenQuery(0);
                dynamic[] TR = ReadSelect(0);
                // TR[0] is read only when the query returned a row.
                if (IsSelect) {
                	if ((Length(TR[0]) > 0)) {
                        ShowM("Istnieje(ą) już oferta(y) o takim samym numerze obcym " + ToString(TR[0]), "Komunikat", 0, 0);
                		return;
                	}
                }       
            }

			#endregion// -- Pobranie danych --

		}
	}
}
