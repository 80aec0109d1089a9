/*
 * Exports bank transfers: after checking the record lock, it queries one row per bank export
 * definition and runs a matching export algorithm for each row. The query gets extra filters
 * depending on the form name and the company id. The date and file name are read from the ZR05
 * toolbar before the loop. If no row ran an export, a message is shown, and finally the ZR05 grid
 * is refreshed.
 */
namespace QualaTro.Algor.F1.Ksiegowosc
{
	public class BZR05E : AlgorBase
	{
		public void A00()
		{
			this.user = this.IsRowLocked();
			if (!this.IsEmpty(this.user))
			{
				this.ShowM("Rekord zablokowany przez innego użytkownika!", "Komunikat", 0, 2);
			}
			else
			{
				string text = this.nazFormatki;
				// The "1=1" and "2=2" conditions are placeholders that the branches below replace
				// with extra filters; left as they are, they match every row.
				this.s1 = @"
            		SELECT ex.algor, b.kods, b.opis, replace(ex.plik,'[data]', to_char(now(),'yyyyMMdd')), ex.path, b.id, coalesce(ex.nazwa_banku,''), ex.kodowanie
            		FROM ks_przelew prz
            		JOIN sl_bank b ON prz.id_sl_bank = b.id AND stat = true AND status = '1' and 2=2
            		JOIN ks_export ex ON ex.id_sl_bank = b.id
            		WHERE 1=1 AND where_oddzial(prz.oddzial::text,':oddzial'::text)
            		GROUP BY ex.algor, b.kods, b.opis, ex.plik, ex.path, b.id, ex.nazwa_banku, ex.kodowanie
            	";
				if (text == "Płace")
				{
					this.s1 = this.Replace(this.s1, "1=1", "prz.rodzaj is not null");
				}
				if (this.idfirm == "KRA")
				{
					this.s1 = this.Replace(this.s1, "2=2", "bloka = false");
				}
				this.SqlSetCommand(this.s1);
				this.SqlOpenQuery(1, (string)null);
				this.data = this.GetToolStripValue("ZR05", "ZR05_data_p");
				this.nazwa_pliku = this.GetToolStripValue("ZR05", "ZR05_plik_p");
				bool flag = true;
				this.DTVRemove("P");
				this.TAlg = this.Tabl(new object[]
				{
					"",
					"",
					"",
					"",
					"",
					0
				});
				object p;
				while (this.SqlRead(1, out p))
				{
					this.TAlg = this.TablCopy(p);
					this.nazwa_rachunku = this.TAlg[1] + " " + this.TAlg[2];
					this.bank_id = this.TAlg[5];
					this.plik = this.Coalesce(this.TAlg[3], "");
					if (!this.IsEmpty(this.TAlg[4]))
					{
						this.nowa_sciezka = this.TAlg[4];
						// A missing directory returns at once, so later banks are not exported and
						// GridRefresh is skipped.
						if (!this.ExistsDirectory(this.nowa_sciezka))
						{
							this.ShowM("Katalog " + this.nowa_sciezka + " nie istnieje ! \n\n Sprawdź poprawność ścieżki \n Sprawdź mapowanie dysków sieciowych!", "Komunikat", 0, 2);
							return;
						}
					}
					if (!this.IsEmpty(this.TAlg[0]))
					{
						// Column 6 is the bank name, or an empty string when null. ELIXIR is
						// tested before XML and TXT, so the first match wins; with no match, the
						// row's own algorithm name runs.
						if (this.Contains(this.TAlg[6], "ELIXIR"))
						{
							this.RunAlgor("ELIXIREXPORT", 0);
						}
						else if (this.Contains(this.TAlg[6], "XML"))
						{
							this.RunAlgor("XMLEXPORT", 0);
						}
						else if (this.Contains(this.TAlg[6], "TXT"))
						{
							this.RunAlgor("TXTEXPORT", 0);
						}
						else
						{
							this.RunAlgor(this.TAlg[0], 0);
						}
						// Only rows with an algorithm name clear the flag.
						flag = false;
					}
				}
				if (flag)
				{
					this.ShowM("Brak przelewów do exportu ze znacznikiem '1' \n lub \n przelewy są zablokowane \nlub \n brak deklaracji algorytmu exportującego w wybranym banku!", "Księgowość", 0, 2);
				}
				this.GridRefresh("ZR05");
			}
		}
	}
}
