/*
 * Checks whether an offer may be added: it resets the panel's Readonly and Enabled parameters,
 * then sets result to false with a message if no year is selected or if the database and port
 * match one fixed pair.
 */
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Security;

using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
	public partial class PRR01 : AlgorBase
	{
		public void A04()
		{
		        RestoreParameterA(panel, "", "Readonly");
		        RestoreParameterA(panel, "", "Enabled");
		        rodz=GetToolStripValue("PRR01","PRR01_rok_kal");

			// A year value of "." means no year has been selected yet.
			if (rodz == ".") {
				ShowM("Nie można dodawać oferty. Najpierw wybierz rok oferty", "Komunikat", 0, 2);
				result=false;
			}
		        // Reads the database name and port as text so they can be compared to the strings
		        // below.
		        SqlSetCommand(
					" SELECT current_database()::text, (select setting FROM pg_settings where name='port')::text ",
					0);
		        SqlOpenQuery(0, null);
		        BAZA = ReadSelect(0);
			if (BAZA[0]=="edenz_kraty_p" && BAZA[1] == "25432") {
				ShowM("Oferty może dodawać tylko Biuro w Krakowie", "Komunikat", 0, 2);
				result=false;
			}
		}
	}
}
