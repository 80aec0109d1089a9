/*
 * Filters table kontr for the KROPKIKR grid by the toolbar search text, which is first normalised
 * through the database function valid_regular and then matched case-insensitively as a regular
 * expression against several columns, always restricted by where_oddzial, with rows sorted by
 * skrot.
 */
using System;
using System.Data.Sql;
using System.Windows.Forms;

using QualaTro.Algor;


namespace QualaTro.Algor.F1.CvKsiegowosc {
  public class KROPKIKR_find : AlgorBase {
	public void A05() { //init
		find = GetToolStripValue("KROPKIKR","KROPKIKR_find");
		SqlSetCommand(@" select valid_regular(:a ::text) " ,0,false);
		SqlAddParameterT("a",find);
		SqlOpenQuery();
		VAL = ReadSelect();
		find = VAL[0];

		if(find.Length>0) {
			// Backslashes and quotes are doubled so the text survives inside the E'...' literal.
			find = find.Replace("\\","\\\\").Replace("'","''");
			wh = " kontr.nr_kontr ~* E'"+find+"' or (case when skrot ~'^[0-9]' then concat('.', skrot,'.') else skrot end) ~* E'"+find+"' or "+
			" (case when nazwa1 ~'^[0-9]' then concat('.', nazwa1,'.') else nazwa1 end) ~* E'"+find+"' or "+
			" ulica ~* E'"+find+"' or "+
			" kod ~* E'"+find+"' or "+
			" poczta ~* E'"+find+"' or "+
			" miejsce ~* E'"+find+"' or "+
			" nip ~* E'"+find+"' ";
		} else {
			wh = " true ";
		}

		wh += " and  where_oddzial(seria::text,':oddzial') ";


		fr = " kontr  ";
		sel = "id,firma,prefix,nip::text,nr_kontr,skrot,nazwa1,nazwa2,nazwa3,ulica,kod,poczta,miejsce ";
		GridSelect(sel,fr,wh,"","","","skrot");
		GridFirstRec();//highlight
	}
}
}
