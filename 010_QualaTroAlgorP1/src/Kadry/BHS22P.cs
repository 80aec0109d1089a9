/*
 * Asks the user to pick a person, then has the database function kadry.ka_przegl_kopiuj copy the
 * current browser view to that person and reports when it is done.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.Common;
using Core = global::QualaTro.Algor.Core;
using System.Linq;
using global::QualaTro.Algor;

namespace QualaTro.Algor.P1.Kadry {
	[Serializable]
	public class BHS22P:AlgorBase	{
		public void A00()	{
	//<<main0002
			x="";	
			// The list shows users that where_oddzial allows, leaves out names matching "postgres"
			// in any case, and keeps only accounts with no expiry or an 'infinity' expiry.
			x=MyInputBox("ComboBox","Wybierz osobę której chcesz skopiować bieżącą przeglądarkę",x,"select user_name as v,real_name as k from iksys.users where where_oddzial(oddzial::text,oddzial()::text) and user_name!~*'postgres' and (select case when valuntil='infinity' then null else valuntil end from pg_user where usename = user_name) is null order by real_name");
			// Cancel or an empty choice returns before any database call is made.
			if (x=="Cancel" || IsEmpty(x)) return;

			SqlSetCommand(" SELECT kadry.ka_przegl_kopiuj(:_widok::text,:_osoba::text) ");
			// The view key is the toolbar combo value, then " _", then the current user: "lista"
			// and "adm" give "lista _adm".
			SqlAddParameter("_widok",GetToolStripValue("HS22","HS22_cb_widok")+" _"+user);
			SqlAddParameter("_osoba",x);
			SqlOpenDml();
			ShowM("Kopiowanie zakończone","Kadry");
	//>>main0002
		}
		public BHS22P()	{
	//<<start0002
	//>>start0002
		}
	}
}
