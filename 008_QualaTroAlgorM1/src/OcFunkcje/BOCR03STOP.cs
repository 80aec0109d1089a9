/*
 * Records the end of hanging for the selected row. It requires a start date, reminds the user when
 * no hung goods are listed under the traverse, and only when no end date is set yet, asks for
 * confirmation before stamping the end time and refreshing the grid.
 */
using System.Windows.Forms;
namespace QualaTro.Algor.M1.OcFunkcje
{
	public class BOCR03STOP : AlgorBase
	{
		public void A00()
		{
			//***************
			// Stop podwieszania
			//***************
			T = ReadField("id", "data_start", "data_koniec", "id_sl_trawersa");
			if(!IsEmpty(T[0]))
			{
				if(IsEmpty(T[1]))
				{
					ShowM("Nie można zaznaczyć 'Koniec podwieszania' bo nie było zaznaczenia 'Start podwieszania'", "Komunikat", 0, 2);
					return;
				}
				if (!IsEmpty(T[0]) && !IsEmpty(T[1]))
				{
					SqlSetCommand(" select exists( select id from ocynk.oc_podwieszanie_spec where id_oc_podwieszanie = :_id_oc_podwieszanie ) ");
						SqlAddParameterT<long>("_id_oc_podwieszanie", T[0]);
						SqlOpenQuery();
						TL = ReadSelect();
						// This is only a reminder, so the stop goes ahead even without hung goods.
						if (TL[0] == false )
							ShowM("Pamiętaj o wpisaniu podwieszonych towarów pod trawersą", "Ocynkownia", 0, 2);
					if (IsEmpty(T[2]))
					{
						SqlSetCommand(" SELECT numer FROM ocynk.sl_trawersa WHERE id = :_id_sl_trawersa ");
						SqlAddParameterT<long>("_id_sl_trawersa", T[3]);
						SqlOpenQuery();
						TR = ReadSelect();
						y = ShowM("Czy zaznaczyć koniec podwieszania dla trawersy " + ToString(TR[0]) + " ?", "Ocynkownia", 4, 1);
						// Only a return value of 6 from the question counts as confirmation.
						if (y == 6)
						{
							// The status function runs after the update, so it sees the new status
							// and end date.
							SqlSetCommand(" UPDATE ocynk.oc_podwieszanie SET status = 2, icolor = 5, data_koniec = now() WHERE id = :_id; SELECT ocynk.status_pz(:_id :: bigint) ");
							SqlAddParameterT<long>("_id", T[0]);
							SqlOpenDml();
							GridRefresh("OCR03", T[0]);
						}
					}
				}
			}
		}
	}
}
