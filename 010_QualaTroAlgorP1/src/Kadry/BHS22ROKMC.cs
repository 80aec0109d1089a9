/*
 * Sets the year and month rows of the current view in ka_przegladarka to equal rokKal and mcKal,
 * with druk set to false, then refreshes the HS22 grid.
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
	public class BHS22ROKMC:AlgorBase	{
		public void A00()	{
	//<<main0002
			WID = (object[]) ReadField(new String[]{"widok"});
			// Only the row whose mapping_name is 'rok' is changed; the month row is handled by the
			// next command.
			SqlSetCommand(" UPDATE ka_przegladarka set rowne=:_rokkal,opera='=',druk=false WHERE widok=:_widok  and mapping_name='rok'");
			SqlAddParameter("_widok",WID[0]);
			SqlAddParameter("_rokkal",rokKal);
			SqlOpenDml();
			SqlSetCommand(" UPDATE ka_przegladarka set rowne=:_mckal,opera='=',druk=false WHERE widok=:_widok  and mapping_name='mc'");
			SqlAddParameter("_widok",WID[0]);
			SqlAddParameter("_mckal",mcKal);
			SqlOpenDml();
			GridRefresh("HS22");
	//>>main0002
		}
		public BHS22ROKMC()	{
	//<<start0002
	//>>start0002
		}
	}
}
