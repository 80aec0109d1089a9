/*
 * Handles a scanned barcode as either an employee card or an order position and gathers both in
 * the current user's row of produkcja.temp_kody_kreskowe. Codes starting with "$" are looked up as
 * employee RCP numbers; other codes are looked up as order position ids. Each match is saved to
 * that row and shown in PRO19. Once employee, project and order are all filled, the user enters a
 * quantity and produkcja.obrobka_cieplna is called with all four values.
 */
using System.Linq;
using System.Windows.Forms;

//Produkcja 
namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO19_kodkreskowy : Algor.AlgorBase
    {
        public void A04()// czytnik kodow kreskowych
        {
        	kod = BarCode;
        	
        	// Only the first character decides the branch, so an order code beginning with "$"
        	// would be treated as an employee.
        	if (Substring(kod, 0, 1) == "$")// dane pracownika
        	{
                // For a code such as "$123", element 1 is "123"; the query takes the contract with
                // the earliest d_start for that number.
                Pola = SplitToTabl(kod, "$");
                SqlSetCommand(" SELECT nazwisko||' '||imie||' '||nr_prac, p.id FROM ka_umowy u JOIN ka_perso p ON p.id = u.id_ka_perso WHERE nr_rcp = :_nr_rcp ORDER BY d_start LIMIT 1 ");
                SqlAddParameter("_nr_rcp", Pola[1]);
        		SqlOpenQuery();
        		// Column 0 is the display text shown in PRO19 and column 1 is the employee id
        		// stored in the temp row.
        		Pracownik = ReadSelect();
        		if (IsSelect) 
        		{
        			SqlSetCommand(" UPDATE produkcja.temp_kody_kreskowe SET pracownik = :_id WHERE user_name = current_user ");
        			SqlAddParameter("_id", Pracownik[1]);
        			SqlOpenQuery();
        			SetValue("PRO19","pracownik", Pracownik[0]);
        			GetCurrentRec();
        		}
        		else
        		{
        			ShowM("Brak w bazie pracownika o podanym kodzie", "Komunikat", 0, 2);
        		}        		
        	}	
        	else 				  // dane zamówienia
        	{
        		// The where clause passes the raw code through valid_bigint with a '0' default, so
        		// non-numeric input matches no position instead of failing the cast.
        		s1 = @" select coalesce(p.lporz::text,'')||' '||coalesce(p.nazwa,''),
            			p.id, o.id_projekt, coalesce(p.ilosc_1,0), mg.valid_insert2(o.id_projekt::bigint),
            			pr.nr_projekt||'.'||pr.nr_projekt2||'/'||rej.rejestr||'/'||pr.rok_kal as k
            			from mg_zam_obce_poz p
            			left join mg_zam_obce o on o.id = p.id_mg_zam_obce
            			left join mg_zam_rejestry r on r.id = o.id_mg_zam_rejestry
            			left join  produkcja.projekt pr on pr.id=o.id_projekt
            			LEFT join produkcja.projekt_rejestr rej on rej.id = pr.id_projekt_rejestr
            			where p.id = valid_bigint(:_id,'0')::bigint ";
        		SqlSetCommand(s1);
        		SqlAddParameterT<string>("_id",kod);
        		SqlOpenQuery();
        		Zamowienie = ReadSelect();
        		if (IsSelect)
        		{
        			// A non-empty result from mg.valid_insert2 for the order's project shows the
        			// closed-project warning and skips saving the order.
        			if(Zamowienie[4] != "")
        			{
        				ShowM("Uwaga zamknięty projekt", "Komunikat", 0, 2);
        				ShowM("Uwaga zamknięty projekt", "Komunikat", 0, 2);
        			}
        			else
        			{
        				SqlSetCommand(" UPDATE produkcja.temp_kody_kreskowe SET zamowienie = :_id, projekt=:_id_p, zamowienie_t = :_z_t, projekt_t=:_p_t,  ilosc = :_il WHERE user_name = current_user ");
        				SqlAddParameter("_id", Zamowienie[1]);
        				SqlAddParameterT<long>("_id_p", Zamowienie[2]);
        				SqlAddParameter("_il",Zamowienie[3]);
        				SqlAddParameterT<string>("_z_t",Zamowienie[0]);
        				SqlAddParameterT<string>("_p_t",Zamowienie[5]);
                        SqlOpenQuery();
                        SetValue("PRO19","zamowienie_t",Zamowienie[0]);
                        SetValue("PRO19","projekt_t",Zamowienie[5]);
        				GetCurrentRec();
        			}
        		}
        		else
        		{
        			ShowM("Brak w bazie zamówienia o podanym kodzie", "Komunikat", 0, 2);
        			ShowM("Brak w bazie zamówienia o podanym kodzie", "Komunikat", 0, 2);
        		}
        		
        	}
        	
        	// Reads back what the temp row now holds, so values from earlier scans count together
        	// with this one.
        	TGr = ReadField("pracownik","projekt","zamowienie");
            		
            if (!IsEmpty(TGr[0]) && !IsEmpty(TGr[1]) && !IsEmpty(TGr[2]))
            {
            	ShowM("","Projekty", 0, 0);
            	
            	ilosc = Zamowienie[3];
            	
            	ilosc = MyInputBox("Currency","Podaj ilość elementów",ToString(ilosc),"");
            	
	            // Cancelling or leaving the box empty ends the method before anything is written.
	            if(ilosc == "Cancel" || IsEmpty(ilosc))
	            {
	            
	            	return;
	       
	            }
		
				ilosc = ToInt(ilosc);
				
				// Only a positive whole quantity reaches the database function; zero or a negative
				// value is ignored.
				if(ilosc > 0)
				{
					Pracownik = ReadField("pracownik","pracownik");
					
					SqlSetCommand(" SELECT produkcja.obrobka_cieplna(:_id_pracownik::bigint, :_id_projekt::bigint, :_id_mg_zam_obce_poz::bigint, :_ilosc::integer) ");
					SqlAddParameter("_id_pracownik",Pracownik[1]);
            		SqlAddParameter("_id_projekt", TGr[1]);
            		SqlAddParameter("_id_mg_zam_obce_poz", TGr[2]);
        			SqlAddParameter("_ilosc", ilosc);
	            	SqlOpenQuery();  
	            	TI = ReadSelect();
	 				
	 				// Any non-empty text returned by the function is shown to the user as a
	 				// message.
	 				if(TI[0] != "")
	 				{
	 					ShowM(TI[0], "Komunikat", 0, 2);
	 				}
	 				
	            	GridRefresh("PRO19P");
	            	GridRefresh("PRO19");
	            	
					SqlSetCommand(" UPDATE produkcja.temp_kody_kreskowe SET pracownik = :_id WHERE user_name = current_user ");
        			SqlAddParameter("_id", Pracownik[1]);
        			SqlOpenQuery();
        			GetCurrentRec();
				}
            }
        }
    }
}
