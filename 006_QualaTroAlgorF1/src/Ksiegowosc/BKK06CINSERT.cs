/*
 * Copies coefficient rows into the month chosen on the KK06C toolbar from the month before it,
 * once the user confirms. A query first finds the previous year and month. An insert then copies
 * that month's rows, a database function runs for the target month, and the KK06C grid is
 * refreshed.
 */
namespace QualaTro.Algor.F1.Ksiegowosc
{		
	public class BKK06CINSERT : AlgorBase
	{									
		public void A00()
		{			
			r = ToInt(GetToolStripValue("KK06C","KK06C_rok")); 
			m = ToInt(GetToolStripValue("KK06C","KK06C_mc"));
			k = ksiegi;					
		    
		    			
			// Steps back one month by date arithmetic, so year 2024 month 1 gives 2023 and 12.
			// ReadSelect returns these as RM[0] and RM[1].
			s1 = " SELECT extract (year from (:_r::text||'-'||:_m::text||'-01')::date - interval '1 month')::int2,extract (month from (:_r::text||'-'||:_m::text||'-01')::date - interval '1 month')::int2 ";
			SqlSetCommand("");
			SqlSetCommand(s1);
			SqlAddParameter("_r", r);				
			SqlAddParameter("_m", m);
			SqlOpenQuery();			
			RM = ReadSelect();
			
			y = ShowM("Czy wczytać współczynniki na miesiąc "+MiesiacRok(m,r)+" ?","Komunikat",4,1);
			
			// The copy runs only when ShowM returns 6.
			if (y==6)
			{
				// A row is skipped if the target month already has a row with the same analit, so
				// a rerun adds only the missing ones.
				s1 = @"
            		insert into ks_tabwsp_smg (rok, mc, ksiegi, analit, wspol, wspol_do_rozl, wspol3, wspol4, wspol5, osiedle)
            
            			SELECT :r1,:m1,ksiegi, analit, wspol, wspol_do_rozl, wspol3, wspol4, wspol5, osiedle 
                        FROM ks_tabwsp_smg k
            			WHERE rok=:r2 and mc=:m2
            				  and not exists (select id 
                                              FROM ks_tabwsp_smg t
            					              WHERE t.rok=:r1 and t.mc=:m1 and t.analit=k.analit
            						     )
            	";												
            			
				SqlSetCommand(s1);				
				SqlAddParameter("r1", r);				
				SqlAddParameter("m1", m);							
				SqlAddParameter("r2", RM[0]);
				SqlAddParameter("m2", RM[1]);				
				SqlOpenDml();								

				// The function is called for the target month after the copy.
				SqlSetCommand(" SELECT eden.smg_gzm_wspolczynniki(:r1::smallint,:m1::smallint) ");
				SqlAddParameter("r1", r);				
				SqlAddParameter("m1", m);							
				SqlOpenDml();				
							
				GridRefresh("KK06C");
				ShowM("Przepisanie współczynników zakończone.","Komunikat",0,0);				
			}		
		}
		
		
	}
}
