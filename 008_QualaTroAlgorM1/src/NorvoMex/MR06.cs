/*
 * Handles panel events for a form that behaves differently under the name "Magazyn". On show, A00
 * sets a fixed visibility flag for each of nine buttons, with the two form cases taking opposite
 * flags. The methods that run before adding, displaying and deleting records set result to false
 * with a message when a check fails. A06 and A11 both read the record's status field, and a
 * nonzero first element is the deciding case.
 */
using QualaTro.Algor;
using System.Windows.Forms;

#pragma warning disable 219

namespace QualaTro.Algor.M1.NorvoMex
{
    public class MR06 : AlgorBase
    {
		//==========================================================
		// wywolanie przy pokazaniu panela
		//==========================================================
		public void A00()
		{
			// The "Magazyn" branch passes true for FG1 and FC1 and false for the rest, and the
			// other branch passes the reverse for every button.
			if (nazFormatki == "Magazyn")
			{
				HideButton("BMR06FG1", true);
				HideButton("BMR06FG2", false);
				HideButton("BMR06FG3", false);
				HideButton("BMR06FG4", false);
				HideButton("BMR06FG5", false);

				HideButton("BMR06FC1", true);
				HideButton("BMR06FC2", false);
				HideButton("BMR06FC3", false);
				HideButton("BMR06FC4", false);
			}
			else
			{
				HideButton("BMR06FG1", false);
				HideButton("BMR06FG2", true);
				HideButton("BMR06FG3", true);
				HideButton("BMR06FG4", true);
				HideButton("BMR06FG5", true);

				HideButton("BMR06FC1", false);
				HideButton("BMR06FC2", true);
				HideButton("BMR06FC3", true);
				HideButton("BMR06FC4", true);
			}
		}

		//==========================================================
		// wywolanie przed zalozeniem nowego rekordu
		//==========================================================
		public void A04()
		{
			panel=PanelName();
			RestoreParameterA(panel, "", "Readonly");

			RestoreParameterA(panel, "", "Enabled");

			rodz = GetToolStripValue("MR06", "MR06_rok_kal");
			// A "." in the year tool-strip value means no year is chosen, so adding is refused.
			if (rodz == "." )
			{
				ShowM("Nie można dodać zapotrzebowania. Najpierw wybierz właściwy rok", "Komunikat");
				result = false;
			}
		}

		//==========================================================
		// wywolanie przed wyswietleniem istniejacego rekordu
		//==========================================================
		public void A06()
		{
			DN=ReadField("status");
			panel=PanelName();

			if (DN[0]!=0)
			{
				if (nazFormatki=="Magazyn")
				{
					SqlSetCommand(" SELECT '$numer$,$id_projekt$,$osoba_odb$,$uwagi_z$' :: TEXT ");
					SqlOpenQuery();
					TBloka=ReadSelect();
					if (IsSelect)
					{
						// Stripping the dollar signs gives "numer,id_projekt,osoba_odb,uwagi_z",
						// which splits into four column names. These are passed by the name
						// "TColumn" to be made read-only and disabled.
						TBloka[0]=Replace(TBloka[0],"$","");
						TColumn = SplitToTabl(TBloka[0], ",");
						ReadOnlyColumnPanel(panel, true, "TColumn");
						EnableColumnPanel(panel, false, "TColumn");
						
						PanelSetCurrentCell("uwagi_m");
					}
				}
				else
				{
					ShowM("Po zatwierdzeniu zapotrzebowania nie można poprawiać pozycji", "Magazyn");
					result = false;
				}
			}
			else
			{
				// With a zero status, the read-only and enabled settings are restored, so locks
				// set on a nonzero-status record do not carry over.
				RestoreParameterA(panel, "", "Readonly");

				RestoreParameterA(panel, "", "Enabled");
			}
		}

		//==========================================================
		// wywolanie przed usunieciem istniejacego rekordu
		//==========================================================
		public void A11()
		{
			DN = ReadField("status");
			// This is the same status test as in A06.
			if (DN[0] != 0)
			{
				ShowM("Po zatwierdzeniu zapotrzebowania nie można kasować", "Magazyn");
				result = false;
			}
		}
	}
}
