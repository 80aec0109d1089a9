/*
 * Lets the user pick another account, then passes the current view, tagged with the current user,
 * and that account to a database copy function.
 */
using System.Linq;
#pragma warning disable 0219

namespace QualaTro.Algor.P1.Kadry
{
	public class BHS20P: AlgorBase
	{
		public void A00()
		{
			object T21;
			
			x = "";
			
			// Lists only users passing where_oddzial, whose name does not match postgres
			// case-insensitively, and whose pg_user valuntil is unset or infinity.
			T21 = MyInputBox(  "ComboBox", "Wybierz osobę, której chcesz skopiować bieżącą przeglądarkę", x, "select user_name as v,real_name as k from iksys.users where where_oddzial(oddzial::text,oddzial()::text) and  user_name!~*'postgres' and (select case when valuntil='infinity' then null else valuntil end from pg_user where usename = user_name)  is null order by real_name" );
   			x = T21;
			
			if( ((x == "Cancel") || IsEmpty(x)) )
			return;
			
			SqlSetCommand(" SELECT kadry.ka_przegl_kopiuj(:_widok::text,:_osoba::text) " );
			
			// The view key is the toolbar combo value, then " _", then the user, e.g. "V" and "u1"
			// give "V _u1".
			SqlAddParameter( "_widok", ( (GetToolStripValue( "HS20", "HS20_cb_widok") ) + (" _") + (user) ) );
			SqlAddParameter( "_osoba", x );
			
			SqlOpenDml();
			
			ShowM( "Kopiowanie zakończone" );

			return;
	
		}
	}
}
