
/*
 * Deletes panel and row lock records whose owners are not connected to the current database, then
 * tells the user the cleanup finished.
 */
namespace QualaTro.Algor.A1.Administracja
{
	public class BMUCLEAR : AlgorBase
	{
		public void A00() 
		{
			// A lock survives only if its user_name is in v_user_stats for current_database() and
			// also in iksys.users.
			s1 = @"
            			    delete from iksys.locked_panel
            			    where user_name not in ( SELECT usename
            				                     FROM iksys.v_user_stats
            				                     WHERE datname = current_database() and usename in (select user_name from iksys.users)
            			                        );
            
            		delete from iksys.locked_row
            		where user_name not in ( SELECT usename
            			                     FROM iksys.v_user_stats
            			                     WHERE datname = current_database() and usename in (select user_name from iksys.users)
            			                    );
            		";
			// Both deletes go in one command text.
			SqlSetCommand(s1);
			SqlOpenDml();
			
			ShowM("Czyszczenie zablokowanych rekordów wykonane", "Administracja", 0, 0);
			
		}
	}
}
