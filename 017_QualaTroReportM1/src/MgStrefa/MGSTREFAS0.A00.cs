/*
 * Prepares and prints one report section: it may call ColumnHide on column 4 of "p", runs RunAlgor
 * and Header with codes 90 and 91, resets t2 through SqlZerujT, passes Tabl(0) and Tabl(1) to
 * SqlSorti for "t", then writes the "OGÓŁEM" line from t2.
 */
namespace QualaTro.Report.M1.MgStrefa {
	using System;
	using System.Collections;
	using System.Data.SqlClient;
	using System.Collections.Generic;
	using System.Web;
	using QualaTro.Algor;
	using SC = System;
	using SCD = System.Data;
	using IK = QualaTro.Algor;
	using INT = System.Int32;
	using LST = System.Collections.Generic.List<string>;
	using ARR = System.Collections.ArrayList;
	using TAB = System.Collections.Hashtable;
	using TabRecArr = System.Collections.Generic.Dictionary<string, object>;
	using TabRec = System.Collections.Hashtable;
	using DTA = System.Collections.Hashtable;
	using DR = System.Data.SqlClient.SqlDataReader;
	using HT = System.Collections.Hashtable;
	using Txt = System.String;
	using VAR = System.String;
	using CAL = System.Decimal;
	using NUM = System.Decimal;
	using Dat = System.DateTime;
	using Bool = System.Boolean;
	using Obj = System.Object;
	using W = System.Windows.Forms;
	using WF = System.Windows.Forms;
	using SD = System.Drawing;
	using DI = System.IO;
	using WFC = System.Web.UI.WebControls;


public partial class MGSTREFAS0 : ReportBase {
	public void A00() {
		// An empty wart2hide becomes false, so the ColumnHide call below then runs.
		if (IsEmpty(wart2hide)) wart2hide = false;
		if (!wart2hide) {
			ColumnHide("p", 4);
		}
		selekcja = false;
		RunAlgor(raportShort, 90);
		Header(raportShort, 91);	
		// The check before DruP prints the total only if no later call resets param.
		param = true;
		t2 = SqlZerujT(t2);	
		TOrder = Tabl(0);
		TKumul = Tabl(1);
		SqlSorti("t", TOrder, TKumul);
		if (param) {
			// Only t2 slots 5, 7 and 8 go into this line; the fourth value is left blank.
			DruP("p02", "OGÓŁEM", t2[5], "", t2[7], t2[8]);
		}
	}
}
}
