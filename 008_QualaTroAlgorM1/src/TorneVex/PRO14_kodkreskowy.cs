/*
 * Handles a scanned barcode on the PRO14 form, where a leading "$" marks a worker code and a
 * leading "." marks a project code. A match is saved to the current user's row in
 * produkcja.temp_kody_kreskowe, shown on the form, and the record is reloaded. When both fields
 * are filled, an open work entry decides between the stop and start algorithms.
 */
using System.Windows.Forms ;


namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO14_kodkreskowy : AlgorBase
    {
    
       public  void A04()
		{			
			this.kod =  this.BarCode;


            // Only the first character picks the branch, and the second element of the split is
            // used as the lookup key.
            if (this.Substring(kod, 0, 1) == "$")
			{
				this.Pola = this.SplitToTabl(this.kod, "$");
				// If one RCP number has several contracts, ordering by d_start with limit 1 takes
				// the earliest. Column 0 is the display text and column 1 is the person id.
				this.SqlSetCommand(" SELECT nazwisko||' '||imie||' '||nr_prac, p.id FROM ka_umowy u JOIN ka_perso p ON p.id = u.id_ka_perso WHERE nr_rcp = :_nr_rcp order by d_start limit 1", 0);
				this.SqlAddParameter("_nr_rcp",this.Pola[1]);
				this.SqlOpenQuery(0, null);
				this.Pracownik = this.ReadSelect(0);

				if (this.IsSelect)
				{
					this.SqlSetCommand(" UPDATE produkcja.temp_kody_kreskowe SET pracownik = :_id WHERE user_name = current_user ");
					this.SqlAddParameter("_id",this.Pracownik[1]);
					this.SqlOpenQuery(0, null);
					this.SetValue("PRO14", "pracownik", this.Pracownik[0]);
					this.GetCurrentRec();
				}
				else
					this.ShowM("Brak w bazie pracownika o podanym kodzie", "Komunikat", 0, 2);
			}

            else if (this.Substring(kod, 0, 1) == ".")
			{
				this.Pola = this.SplitToTabl(this.kod, ".");

				this.s1 = " SELECT p.nr_projekt||'.'||p.nr_projekt2||'/'||r.rejestr||'/'||p.rok_kal,\r\n" +
"            \t\t\t\t   p.id,\r\n" +
"            \t\t\t\t   coalesce(status,0),\r\n" +
"            \t\t\t\t   mg.valid_insert2(p.id::bigint)\r\n" +
"            \t\t    FROM produkcja.projekt p\r\n" +
"            \t\t\tJOIN produkcja.projekt_rejestr r ON r.id = p.id_projekt_rejestr\r\n" +
"            \t\t\tWHERE p.id = valid_bigint(:_id,'0')::bigint";
                this.SqlSetCommand(this.s1);
				this.SqlAddParameterT<string>("_id",this.Pola[1]);

				this.SqlOpenQuery(0, null);
				this.Projekt = this.ReadSelect(0);
				
				if (this.IsSelect)
				{
					// The assignment is refused only when the status is 100 and the last column is
					// non-empty. Either condition alone lets it through.
					if (this.Projekt[2] == 100 && this.Projekt[3] != "")
					{
						this.ShowM("Nie można rejestrować czasu pracy na zamknięty projekt", "Komunikat", 0, 2);
						this.ShowM("Nie można rejestrować czasu pracy na zamknięty projekt", "Komunikat", 0, 2);
					}
					else
					{			
						this.SqlSetCommand(" UPDATE produkcja.temp_kody_kreskowe SET projekt = :_id, projekt_t=:_p_t WHERE user_name = current_user ");
						this.SqlAddParameter("_id",this.Projekt[1]);
						this.SqlAddParameterT<string>("_p_t",this.Projekt[0]);
						this.SqlOpenQuery(0, null);
						this.SetValue("PRO14", "projekt_t", this.Projekt[0]);
                        GetCurrentRec();
					}			
				}			
				else
					this.ShowM("Brak w bazie projektu o podanym kodzie", "Komunikat", 0, 2);			
			}

			else
				this.ShowM("Użyto niewłaściwego kodu kreskowego !", "Komunikat", 0, 2);
				
			// This runs after every branch, including the error ones, so it works on whatever the
			// form already holds.
			this.T = this.ReadField("pracownik", "projekt");
			
		    if (!this.IsEmpty(this.T[0]) && !this.IsEmpty(this.T[1]))
		    {
				// An open entry has a start time but no end time, no external order line and no
				// osoba. Finding one runs STOP, otherwise START runs.
				this.s2 = " SELECT 1\r\n" +
"            \t\t    FROM produkcja.projekt_praca\r\n" +
"            \t\t\tWHERE id_ka_perso = :_id_pracownik AND id_projekt = :_id_projekt AND id_mg_zam_obce_poz is null\r\n" +
"            \t\t\t\t  AND perso_godz_min_od is not null AND perso_godz_min_do is null AND osoba is null";
                this.SqlSetCommand(this.s2);
				this.SqlAddParameterT<long>("_id_pracownik",this.T[0]);
				this.SqlAddParameterT<long>("_id_projekt",this.T[1]);	
				this.SqlOpenQuery(0, null);
				this.TW = this.ReadSelect(0);
				
				if (this.IsSelect)
					this.RunAlgor("BPRO14STOP",0);
				else		
					this.RunAlgor("BPRO14START",0);
			}	
		}
        
    }
}
