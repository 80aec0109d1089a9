/*
 * Imports currency exchange rates in two steps that share class fields. A00 asks for confirmation,
 * then collects a table letter, a date range and a table number in one input form and passes the
 * letter and number to ReadNBPRateTableMc. A88 walks rows already open on query slot 0 and writes
 * each rate into ks_waluta_kurs. It keys each rate by the data and nr_tab values that A00 assigns.
 * Both methods refresh the KS04S grid after a completed import.
 */
using System.Windows.Forms;
namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class KS04IMPMC : AlgorBase
    {

        public void A00()
        {
            // The import runs only when the answer is 6, the value of DialogResult.Yes.
            k = ShowM("Czy wykonać import kursów walut - dla podanego zakresu dat ?", "Księgowość", 4, 1);
            if (k == (6))
            {
                SqlSetCommand(" SELECT now()::date ");
                SqlOpenQuery(0);
                TData = (object[])ReadSelect(0);
                data = TData[0];
                // Form defaults: no table chosen, both dates set to today's database date, and
                // table number 1.
                def = ToString("") + "|@|" + data + "|@|" + data + "|@|" + ToString(1);
                sel1 = "select 'A' as v, 'Tabela A' as k union select 'B' as v, 'Tabela B' as k order by k";
                sel = sel1 + " |@| " + data + " |@| " + data + " |@| " + ToString(1);
                KmC = MyInputBox("ComboBox|@|DateTimePicker|@|DateTimePicker|@|Currency", "Wybierz tabelę|@|Podaj pocztątkową datę kursów|@|Podaj końcową datę kursów|@|Podaj numer tabeli", def, sel);
                c = "|@|";
                if (KmC != "Cancel")
                {
                    // Replacing the multi-character separator with one character lets SplitToTabl
                    // split the answer into the four form fields.
                    KmC = Replace(KmC, c, "«");
                    TKmC = SplitToTabl(KmC, "«");
                    tabela = TKmC[0];
                    data = ToDate(TKmC[1]);
                    datamax = ToDate(TKmC[2]);
                    nr_tab = ToInt(TKmC[3]);
                    // A table number of 0 stops here, before any rates are read.
                    if (nr_tab == 0)
                    {
                        ShowM("Puste pole numer tabeli - Import nie nastąpi", "Księgowość",0,2);
                        return;
                    }
                    if (tabela == "A")
                    {
                        ReadNBPRateTableMc("A", nr_tab);
                    }
                    else if (tabela == "B")
                    {
                        ReadNBPRateTableMc("B", nr_tab);
                    }
                    ShowM("Import zakończony.","Księgowość",0,0);
                }
                else
                {
                    ShowM("Import anulowany", "Księgowość",0,0);
                    return;
                }
                GridRefresh("KS04S");
            }
        }


        public void A88()
        {
	// Nothing is imported when no publication date is set.
	if (IsEmpty(data_publikacji)) { return; }
	k1 = ShowM("Dostępna jest tabela kursów z dnia " + ToString(data_publikacji) + ". Kontynuować?", "Księgowość", 4, 1);
	if (k1 == 6) {
		dynamic symb;
		// Each row is one rate: index 2 holds the currency symbol and index 3 the rate value.
		while (SqlRead(0, out symb)) {
			SqlSetCommand(" SELECT id FROM ks_waluta WHERE symbw=:symb ");
			SqlAddParameter("symb", symb[2]);
			SqlOpenQuery(1);
			TId = (object[])ReadSelect(1);
			// Symbols with no matching ks_waluta row are skipped.
			if (IsSelect) {
				SqlSetCommand(" SELECT id FROM ks_waluta_kurs WHERE id_ks_waluta=:idw AND data_kurs=:dat AND nr_tabeli=:nrt ");
				SqlAddParameter("idw", TId[0]);
				SqlAddParameter("dat", data);
				SqlAddParameter("nrt", nr_tab);
				SqlOpenQuery(2);
				TIdkurs = (object[])ReadSelect(2);
				// A rate with the same currency, date and table number triggers an overwrite
				// prompt, and answering No keeps the stored rate.
				if (IsSelect) {
					opis = "Podany kurs już istnieje w tabeli kursów " + symb[2] + ". Poprawić?";
					k2 = ShowM(opis, "Księgowość",4,1);
					if (k2 == 6) {
						SqlSetCommand(" UPDATE ks_waluta_kurs SET nazwa_kursu=:nazw, kurs=:kur WHERE id=:_id ");
						SqlAddParameter("nazw", numer_tabeli);
						SqlAddParameter("kur", symb[3]);
						SqlAddParameter("_id", TIdkurs[0]);
						SqlOpenDml();
					}
				}
				else {
					SqlSetCommand(" INSERT INTO ks_waluta_kurs (id_ks_waluta, data_kurs, nr_tabeli, nazwa_kursu, kurs) VALUES (:idw, :dat, :nrt, :nazw, :kur) ");
					SqlAddParameter("idw", TId[0]);
					SqlAddParameter("dat", data);
					// Only the insert binds the table number explicitly as a short.
					SqlAddParameterT<short>("nrt", nr_tab);
					SqlAddParameter("nazw", numer_tabeli);
					SqlAddParameter("kur", symb[3]);
					SqlOpenDml();
				}
			}
		}
		ShowM("Import zakończony.","Księgowość",0,0);
		GridRefresh("KS04S");
	}
        }

    }
}
