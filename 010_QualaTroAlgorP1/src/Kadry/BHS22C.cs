/*
 * Clears the stored filter and sort columns of the ka_przegladarka rows that belong to the view
 * read from the "widok" field, then refreshes the HS22 grid.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.Common;
using Core = global::QualaTro.Algor.Core;
using global::QualaTro.Algor;

namespace QualaTro.Algor.P1.Kadry {
	[Serializable]
	public class BHS22C:AlgorBase	{
		public void A00()	{
	//<<main0002
			WID = (object[]) ReadField(new String[]{"widok"});
			SqlSetCommand(" UPDATE ka_przegladarka set rowne=null, opera=null, sort=null, w_do=null, warunek=null WHERE widok=:_widok ");
			SqlAddParameter("_widok",WID[0]);
			SqlOpenDml();
			// The refresh runs only after the update, so the grid reloads with the cleared
			// settings.
			GridRefresh("HS22");
	//>>main0002
		}
		public BHS22C()	{
	//<<start0002
	//>>start0002
		}
	}
}
