/*
 * Checks the tax identification numbers in one VAT declaration against a VAT lookup and reports
 * the numbers that fail. A00 counts the distinct numbers for the selected declaration id and shows
 * that count. If the user confirms, it checks each number, adds a line to kom for each problem,
 * and shows the result. A02 checks the single row in TP and appends to the same kom and lp fields.
 */
using QualaTro.Algor;


namespace QualaTro.Algor.F1.Ksiegowosc
{
	// Deklaracje VAT weryfikacja NIP
	public class B_E_DEKLARACJE_NIP : AlgorBase
	{
 		public void A00()
		{
			T = ReadField("id");
			// Nothing runs when no declaration id is selected.
			if (!IsEmpty(T[0]))
				{
				kom = "";
				lp = 0;
				// The count is shown with a time estimate of 2.5 seconds per number: 10 numbers
				// give 25 seconds, while 30 is over 23 and gives round(75/60) = 1 minute.
				s1 = 
					@"
            			select count(*),case when count(*)>23 then round((count(*)*2.5)/60,0)||' minut' else  round(count(*)*2.5,0)|| ' sekund' end
            
            			from(
            			    select distinct case when s.wartosc ~'^PL' then substring(s.wartosc from 3) else s.wartosc end,c.xpath
            			    from e_deklaracje_spec s
            			    join e_deklaracje_conf_spec c on c.id=s.id_e_deklaracje_conf_spec
            			    left join e_deklaracje_typy_danych t on t.id=c.id_e_deklaracje_typy_danych
            			    where s.id_e_deklaracje=:id and t.nazwa='TNrIdentyfikacjiPodatkowej' and s.wartosc<>'brak' and s.wartosc ~'^(PL)|[0-9]'
               			) x
            			";
				SqlSetCommand(s1);
				SqlAddParameterT<long>("id", T[0]);
				SqlOpenQuery(0);
				IL = ReadSelect(0);
				y = ShowM("Ilość kontrahentów do sprawdzenia: " + IL[0], "Komunikat", 4, 1);

				// Only a reply of 6 starts the checks, and lp counts down from the total for the
				// progress text.
				if (y == 6)
					{
					lp = IL[0];
					// Each row gives the number without its PL prefix and a label of purchase when
					// the xpath matches Zakup, otherwise sale.
					s1 = 
						@"
            		select distinct case when s.wartosc ~'^PL' then substring(s.wartosc from 3) else s.wartosc end ,case when c.xpath~'Zakup' then 'zakup' else 'sprzedaż' end
            			from e_deklaracje_spec s
            			join e_deklaracje_conf_spec c on c.id=s.id_e_deklaracje_conf_spec
            			left join e_deklaracje_typy_danych t on t.id=c.id_e_deklaracje_typy_danych
            			where s.id_e_deklaracje=:id and t.nazwa='TNrIdentyfikacjiPodatkowej' and s.wartosc<>'brak' and s.wartosc ~'^((PL)|[0-9])'
            			order by 2
            			";
					SqlSetCommand(s1);
					SqlAddParameterT<long>("id", T[0]);
					SqlOpenQuery(1);
					dynamic R;
					while (SqlRead(1, out R))
						{
						x1 = CheckVatApi(R[0].ToString());
						// An empty reply is recorded as no data, and a reply for which
						// Contains("NIDX", x1) holds is recorded as not an active taxpayer.
						if (x1 != "")
							{
							if (Contains("NIDX", x1))
								{
								kom = kom + " " + R[1] + " " + R[0] + ": nie jest czynnym podatnikiem \n";
								}
							}
						else
							{
							kom = kom + " " + R[1] + " " + R[0] + ": brak danych \n";
							}


						SetCursor(2, " Sprawdzanie NIP  - Pozostało " + lp, R[0], 2);
						lp = lp - 1;
						}
					// Clears the progress cursor before the summary.
					SetCursor(0, "", "", 0);

					if (kom != "")
                         							{
						 ShowS("Naciśnij szczegóły aby zobaczyć komunikat","Info",0,kom,0,0,0);
                         							}
											else
											{
											ShowM("Nie znaleziono błędów", "Komunikat", 0, 0);
											}
					}
				}
			}

		public void A02()
			{
			x1 = CheckVat(TP[0].ToString());
			if (x1 != "")
				{
				// Here the not-active test uses "nie jest" with the arguments in the opposite
				// order to A00.
				if (Contains(x1, "nie jest"))
					{
					kom = kom + " " + TP[1] + " " + TP[0] + ": nie jest czynnym podatnikiem \n";
					}
				}
			else
				{
				kom = kom + " " + TP[1] + " " + TP[0] + ": brak danych \n";
				}

			SetCursor(2, " Sprawdzanie NIP  - Pozostało " + lp, TP[0], 2);
			lp = lp - 1;
			}
		}
	}
