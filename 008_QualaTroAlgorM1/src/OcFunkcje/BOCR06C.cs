/*
 * When the retract button is pressed, reads the selected row, shows the crossbar's number in a
 * confirmation prompt, and only if data_send is empty and the answer is 6, sets that hanging row
 * to status 2 and refreshes grids OCR06 and OCR03.
 */
using QualaTro;

namespace QualaTro.Algor.M1.OcFunkcje
{
	//Wycofanie trawersy do podwieszania
	public class BOCR06C : AlgorBase
	{
		public void A00() //wciśnięto przycisk "Wycofaj trawersę"
		{
			TGr = ReadField("id", "id_sl_trawersa", "data_send");
			// Without a row id nothing is queried or shown.
			if (IsEmpty(TGr[0])) { return; }
			//
			SqlSetCommand(" SELECT numer FROM ocynk.sl_trawersa WHERE id = :_id_sl_trawersa ");
			SqlAddParameterT<long>("_id_sl_trawersa", TGr[1]);
			SqlOpenQuery();
			TR = ReadSelect();
			y = ShowM("Czy wycofać trawersę " + ToString(TR[0]) + " do punktu podwieszanie ?", "Komunikat", 4, 1);
			//
			if (IsEmpty(TGr[2]))
			{
				// Other answers leave the row unchanged.
				if (y == 6)
				{
					SqlSetCommand(" UPDATE ocynk.oc_podwieszanie SET status = 2, icolor = 5 WHERE id = :_id; ");
					SqlAddParameterT<long>("_id", TGr[0]);
					SqlOpenDml();
					GridRefreshForm("Ocynkownia", "OCR06");
					GridRefreshForm("Ocynkownia", "OCR03");
				}
			}
		}
	}
}
