/*
 * Filters the contracts grid by the toolbar's surname and department entries, builds a WHERE
 * clause from escaped literals and lists matches by surname, then first name.
 */
using System;
using System.Windows.Forms;
 
 
namespace QualaTro.Algor.P1.CalbeTo
{
	public class UMOSKROPKI_nazw : AlgorBase
	{
		public void A05()
		{
			nazwisko = GetToolStripValue("UMOSKROPKI","UMOSKROPKI_nazw");
			dzial =    GetToolStripValue("UMOSKROPKI","UMOSKROPKI_dzial");
			SqlSetCommand(" SELECT valid_regular(:a ::text) ");
			SqlAddParameterT<string>("a", nazwisko);
			SqlOpenQuery();
			VAL = (object[])ReadSelect();
			
			
			wh = " prac='P' and coalesce(dzial,'')~"+SqlLiteral(Convert.ToString((object)dzial));
			if(Length(nazwisko) > 0 )
			{
				// Case-insensitive regex anchored at the start, built from the value valid_regular
				// returned for the surname.
				wh += " and nazwisko ~* "+SqlLiteral("^"+Convert.ToString((object)ToString(VAL[0])));
			}
			wh += " and where_oddzial(oddzial::text,oddzial()::text) ";
			
			fr = " place.v_umowy ";
			
			GridSelect("*",fr,wh,"","","","nazwisko,imie");
			GridFirstRec();
		}
		
		private static string SqlLiteral(string value)
		{
			if (value == null) value = "";
			// E'' strings read backslashes as escapes, so they are doubled; quotes are doubled
			// too, so O'Brien becomes E'O''Brien'.
			return "E'" + value.Replace("\\", "\\\\").Replace("'", "''") + "'";
		}
	}
}
