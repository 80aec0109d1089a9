/*
 * Approves road cards after a permission check and a Yes/No confirmation. It calls the database
 * function iksys.zallelor_karty_zatwierdz with either the grid's selected-rows value or the
 * current record's id. It then refreshes the PKPREJ2 grid and its counters.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.SprzFunkcje
{
	public class BPKPREJ2Z : QualaTro.Algor.AlgorBase
	{

		public void A00()
		{

            
			// When uprawnienia is null, coalesce falls back to is_service cast through integer to
			// text, so a non-service user yields "0".
			SqlSetCommand(" SELECT coalesce(uprawnienia,(is_service::integer)::text) FROM iksys.users WHERE osoba=:osoba");
			

            
			SqlOpenQuery();
			

            UPRAW = ReadSelect();
            
			// Only the exact text "0" blocks approval; any other value lets it continue.
			if (UPRAW[0] == "0")
			{
				
				ShowM("UWAGA!!! Nie masz uprawnień do zatwierdzania kart drogowych", "Komunikat", MessageBoxButtons.OK, 2);


                return;
            }
            
			k = ShowM("Czy chcesz zatwierdzić wybrane karty drogowe ?"
				 , "Komunikat", MessageBoxButtons.YesNo, 2);
			

            // 6 is the numeric value of DialogResult.Yes; any other answer ends without changes.
            if (k == 6)
			{

				st = GridSelRow();
				

                

                if (!IsEmpty(st))
				{
                    

                    SqlSetCommand(" SELECT iksys.zallelor_karty_zatwierdz(:st::character varying,:osoba::character varying);");
					

                    SqlAddParameter("st", st);
					

                    SqlOpenQuery();
					

                    S = ReadSelect();

                    GridRefresh("PKPREJ2");

                    RefreshCounters("PKPREJ2");

                }
				else
				{

					// With no selection, the current row's id is used, and the refresh stays on
					// that row.
					ID = ReadField("id");
                    

                    SqlSetCommand(" SELECT iksys.zallelor_karty_zatwierdz(:st::character varying,:osoba::character varying);");
					

                    SqlAddParameter("st", ToString(ID[0]));
                    

                    SqlOpenQuery();
					

                    S = ReadSelect();
					

                    GridRefresh("PKPREJ2", ID[0]);
					

                    RefreshCounters("PKPREJ2");


				}
				

                ShowM("Zatwierdzanie zakończone", "Komunikat", MessageBoxButtons.OK, 0)
					;

                

            }
			

        }
		

        
	}
	

}
