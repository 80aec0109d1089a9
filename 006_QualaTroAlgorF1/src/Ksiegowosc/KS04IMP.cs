/*
 * Imports NBP exchange rates into ks_waluta_kurs after a series of dialogs. A00 asks for
 * confirmation and then collects the table letter, rate date and table number. It calls
 * ReadNBPRateTable and then reads the rows waiting in query slot 0. Each rate whose currency
 * symbol exists in ks_waluta is inserted, or updated if the user confirms.
 */
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{
	public class KS04IMP : AlgorBase
	{
		public void A00()
		{
			k = ShowM("Czy wykonać import kursów walut?", "Księgowość", 4, 1); 
			// 6 is the value of DialogResult.Yes, so any other answer ends the method without a
			// message.
			if (k == 6)
			{
				SqlSetCommand(" SELECT now()::date ", 0);
				SqlOpenQuery(0, null);
				TData = (object[])ReadSelect(0);
				data = TData[0];
				// Defaults are joined with "|@|", one for each input field: no table, today's
				// database date, and table number 1.
				def = ToString("") + "|@|" + data + "|@|" + ToString(1);
				sel1 = "select 'A' as v, 'Tabela A' as k union select 'B' as v, 'Tabela B' as k order by k";
				sel = sel1 + " |@| " + data + " |@| " + ToString(1);
				KmC = MyInputBox("ComboBox|@|DateTimePicker|@|Currency", "Wybierz tabelę|@|Podaj datę kursu|@|Podaj numer tabeli", def, sel);
				c = "|@|";
				if (KmC != "Cancel")
				{
					// The multi-character separator becomes a single "«" so SplitToTabl can split
					// the answer into table, date and number.
					KmC = Replace(KmC, c, "«");
					TKmC = SplitToTabl(KmC, "«");
				}
				else
				{
					ShowM("Import anulowany", "Księgowość", 0, 0);
					return;
				}

				tabela = TKmC[0];
				data = ToDate(TKmC[1]);
				nr_tab = ToInt(TKmC[2]);
				// A number that ToInt turns into 0 counts as empty.
				if (nr_tab == 0)
				{
					ShowM("Puste pole numer tabeli - Import nie nastąpi", "Księgowość", 0, 2);
					return;
				}

				if (tabela == "A")
				{
					ReadNBPRateTable("A");
				}
				else if (tabela == "B")
				{
					ReadNBPRateTable("B");
				}

				// An empty publication date stops the import with no message.
				if (IsEmpty(data_publikacji))
				{
					return;
				}

				k1 = ShowM("Dostępna jest tabela kursów z dnia " + ToString(data_publikacji) + ". Kontynuować?", "Księgowość", 4, 1);
				if (k1 == 6)
				{
					dynamic wiersz;
					// Row element 2 holds the currency symbol and element 3 the rate. Symbols
					// missing from ks_waluta are skipped.
					while (SqlRead(0, out wiersz))
					{
						SqlSetCommand(" SELECT id FROM ks_waluta WHERE symbw=:symb ", 0);
						SqlAddParameter("symb", wiersz[2]);
						SqlOpenQuery(1, null);
						TId = (object[])ReadSelect(1);
						if (IsSelect)
						{
							SqlSetCommand(" SELECT id FROM ks_waluta_kurs WHERE id_ks_waluta=:idw AND data_kurs=:dat AND nr_tabeli=:nrt ", 0);
							SqlAddParameter("idw", TId[0]);
							SqlAddParameter("dat", data);
							SqlAddParameterT<short>("nrt", nr_tab);
							SqlOpenQuery(2, null);
							TIdkurs = (object[])ReadSelect(2);
							// A rate already stored for the same currency, date and table number
							// is only overwritten after a Yes.
							if (IsSelect)
							{
								opis = "Podany kurs już istnieje w tabeli kursów " + wiersz[2] + ". Poprawić?";
								k2 = ShowM(opis, "Księgowość", 4, 1);
								if (k2 == 6)
								{
									SqlSetCommand(" UPDATE ks_waluta_kurs SET nazwa_kursu=:nazw, kurs=:kur WHERE id=:_id ", 0);
									SqlAddParameter("nazw", numer_tabeli);
									SqlAddParameter("kur", wiersz[3]);
									SqlAddParameter("_id", TIdkurs[0]);
									SqlOpenDml();
								}
							}
							else
							{
								SqlSetCommand(" INSERT INTO ks_waluta_kurs (id_ks_waluta, data_kurs, nr_tabeli, nazwa_kursu, kurs) VALUES (:idw, :dat, :nrt, :nazw, :kur) ", 0);
								SqlAddParameter("idw", TId[0]);
								SqlAddParameter("dat", data);
								SqlAddParameterT<short>("nrt", nr_tab);
								SqlAddParameter("nazw", numer_tabeli);
								SqlAddParameter("kur", wiersz[3]);
								SqlOpenDml();
							}
						}
					}
					ShowM("Import kursu walut zakończony.", "Księgowość", 0, 0);
					GridRefresh("KS04S");
					GridRefresh("HR20DRWAL");
					return;
				}

				ShowM("Import anulowany", "Księgowość", 0, 0);
				return;
			}
		}
	}	
}
