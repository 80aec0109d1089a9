/*
 * Reloads the MR01WYS shipment grid, filtered by calendar year and, when search text is given, by
 * whether a linked document number starts with it. A05 reads both toolstrip values, builds the
 * WHERE text, then calls GridSelect sorted by numer.
 */
using System;
using System.Linq;
using System.Data.Odbc;
using System.Text.RegularExpressions;
namespace QualaTro.Algor.M1.CvMagazyn
{
	public class MR01WYS_find:AlgorBase
	{
		public MR01WYS_find()
		{
		}
		public void A05()
		{
find=GetToolStripValue("MR01WYS","MR01WYS_find");
// Entries made only of one of these characters end the filter without touching the grid.
if(find=="+"||find=="*"||find=="("||find==")")
{
return;
}
r=ToString(GetToolStripValue("MR01WYS","MR01WYS_rok_kal"));
if(Length(find)>0)
{
// The text is regex-escaped and anchored with ^, so "12" matches numbers beginning "12"; quotes
// are doubled for the SQL literal.
wh="\r\n            \t\t\trok_kal::text ~'"+(r+"").Replace("'","''")+"'\r\n            \t\t\tand exists (select 1 from produkcja.wysylka_wz w\r\n            \t\t\t\t\t\tleft join mg_velsavik d on d.id=w.id_mg_velsavik\r\n            \t\t\t\t\t\tWHERE w.id_wysylka=produkcja.wysylka.id\r\n            \t\t\t\t\t\tand d.numer::text~'^"+Regex.Escape(find+"").Replace("'","''")+"')\r\n            \t\t";
}
else
{
// With empty text only the year filter applies.
wh="\trok_kal::text ~'"+(r+"").Replace("'","''")+"' ";
}
GridSelect(this,"*"," produkcja.wysylka ",wh,"","","","numer");
		}
	}
}
