/*
 * Prints the NADRUK rows whose column 2 matches abcNADRUK in two passes, filling placeholders with
 * contact, account, date and day-count values, and sets druk1 only when such rows exist.
 */
namespace QualaTro.Report.F1.FiNotaodset
{
using QualaTro.Algor;

	public partial class BFR04DRU0 : ReportBase
	{
		public void A71() 
		{
			druk1 =false;
			
			ilREK=DTVCount("NADRUK", 2, @"==", abcNADRUK);																	
			if (ilREK>0) 
			{
				
				// Each matching row is printed once per pass, so 3 rows give 6 DruP calls.
				for (int wut=0; wut<2; wut++) 
				{
					AutoMin(wut);
								
					for (int keyV=1; keyV<=ilREK; keyV++)																	
					{
						keyVn=DTVReadKeyV("NADRUK", keyV, 2, @"==", abcNADRUK);
						
						tekst=DTVRead("NADRUK", keyVn, 3);													
						if (!Empty(tekst))
						{														
							tekst=Replace(tekst, @"<<osoba>>", Osoba[0]);
							tekst=Replace(tekst, @"<<osoba_tel>>", Osoba[1]);		
							tekst=Replace(tekst, @"<<kontob>>", kontob);		
	

							tekst=Replace(tekst, @"<<data>>", ToString(Format(dzien,"dd.MM.yyyy")));
							tekst=Replace(tekst, @"<<termin>>", ToString(Format(term_plat,"dd.MM.yyyy")));
							tekst=Replace(tekst, @"<<iledni>>", ToString(iledni));
						}



						// Column 4 picks the style: zero gives n01, anything else n02; text
						// failing the Empty check still goes to DruP unreplaced.
						bold=DTVRead("NADRUK", keyVn, 4);
						if (bold==0)
							DruP("n01", tekst);
						else
							DruP("n02", tekst);
			
					}
				}

				druk1 =true;
			}
		}
		
		
		
	}
}
