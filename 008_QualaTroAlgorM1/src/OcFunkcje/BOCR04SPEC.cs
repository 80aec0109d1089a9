/*
 * Moves specification rows between the OCR04SPEC and OCR04SPEC2 grids by calling the database
 * function ocynk.towar_odwieszanie. Rows taken from the first grid are sent with 'insert', and
 * rows from the second grid with 'delete'. Whole-row actions pass a null quantity and percent,
 * while split actions ask the user for exactly one of the two. Every action first reads the master
 * record's id and status, and stops with a message when the status is above 1. After each database
 * call both grids and their counters are refreshed so the two views stay in step.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.OcFunkcje
{
	public class BOCR04SPEC : AlgorBase
	{
		public void A01()
		{
			T = ReadFieldPanel("OCR04SPEC", "id");
			T1 = ReadFieldMaster("id", "status");
			// The status check runs before any row is read, so a finished master never reaches the
			// database call.
			if(T1[1] > 1) { ShowM("Odwieszanie już zakończone - zmiany nie są możliwe", "Ocynkownia"); return; }
			// Selected grid rows take priority. Only when none are selected is the current panel
			// row's id used, and with neither the action does nothing.
			st = GridSelRow("OCR04SPEC");
			if(IsEmpty(st)) st = ToString(T[0]);
			if(IsEmpty(st))
				return;
			// A null quantity and percent make the function move the whole row.
			SqlSetCommand("SELECT ocynk.towar_odwieszanie( 'insert' :: text, :_id_oc_odwieszanie :: bigint, :_id_oc_podwieszanie_spec::text, null :: text, null :: text )");
			SqlAddParameter("_id_oc_odwieszanie", T1[0]);
			SqlAddParameter("_id_oc_podwieszanie_spec", st);
			SqlOpenDml();
			GridRefresh("OCR04SPEC");
			GridRefresh("OCR04SPEC2");
			RefreshCounters("OCR04SPEC");
			RefreshCounters("OCR04SPEC2");
		}

		public void A02()
		{
			T = ReadFieldPanel("OCR04SPEC", "id");
			T1 = ReadFieldMaster("id", "status");
			if(T1[1] > 1) { ShowM("Odwieszanie już zakończone - zmiany nie są możliwe", "Ocynkownia"); return; }
			st = ToString(T[0]);
			if(IsEmpty(st))
				return;

			// Both input fields start empty.
			def = ToString("", null)+"|@|"+ToString("", null);
			sel = _sel +" |@| ";
			KmC = MyInputBox("Currency|@|Currency", "Podaj ilość|@|LUB\n\nPodaj procent", def, sel);
			c = "|@|";
			if(KmC!="Cancel")
			{
				// The joined answer is split on «. For example, "5|@|" becomes "5«", which gives
				// quantity "5" and an empty percent.
				KmC = Replace(KmC, c, "«");
				TKmC = SplitToTabl(KmC, "«");
				// Exactly one field must be filled. If both are filled or both are empty, a
				// message is shown and nothing is sent.
				if((TKmC[0]!="")&&(TKmC[1]!=""))
				{
					ShowM("Zdecyduj się tylko na jeden podział", "Komunikat");
					return;
				}
				if((IsEmpty(TKmC[0]))&&(IsEmpty(TKmC[1])))
				{
					ShowM("Zdecyduj się na jeden z podziałów", "Komunikat");
					return;
				}
				SqlSetCommand("SELECT ocynk.towar_odwieszanie( 'insert' :: text, :_id_oc_odwieszanie :: bigint, :_id_oc_podwieszanie_spec::text, :_ilosc :: text, :_procent :: text )");
				SqlAddParameterT<long>("_id_oc_odwieszanie", T1[0]);
				SqlAddParameter("_id_oc_podwieszanie_spec", st);
				SqlAddParameter("_ilosc", TKmC[0]);
				SqlAddParameter("_procent", TKmC[1]);
				SqlOpenDml();
				GridRefresh("OCR04SPEC");
				GridRefresh("OCR04SPEC2");
				RefreshCounters("OCR04SPEC");
				RefreshCounters("OCR04SPEC2");
			}
		}

		public void A03()
		{
			T = ReadFieldPanel("OCR04SPEC2", "id");
			T1 = ReadFieldMaster("id", "status");
			if(T1[1] > 1) {
                ShowM("Odwieszanie już zakończone - zmiany nie są możliwe", "Ocynkownia");
                return;
            }
			st = ToString(T[0]);
			if(IsEmpty(st))
				return;

			def = ToString("", null)+"|@|"+ToString("", null);
			sel = _sel +" |@| ";
			KmC = MyInputBox("Currency|@|Currency", "Podaj ilość|@|LUB\n\nPodaj procent", def, sel);
			c = "|@|";
			if(KmC!="Cancel")
			{
				KmC = Replace(KmC, c, "«");
				TKmC = SplitToTabl(KmC, "«");
				if((TKmC[0]!="")&&(TKmC[1]!=""))
				{
					ShowM("Zdecyduj się tylko na jeden podział", "Komunikat");
					return;
				}
				if((IsEmpty(TKmC[0]))&&(IsEmpty(TKmC[1])))
				{
					ShowM("Zdecyduj się na jeden z podziałów", "Komunikat");
					return;
				}
				// This uses the same split dialog as A02, but the chosen quantity or percent is
				// taken back out of OCR04SPEC2 with 'delete'.
				SqlSetCommand("SELECT ocynk.towar_odwieszanie( 'delete' :: text, :_id_oc_odwieszanie :: bigint, :_id_oc_podwieszanie_spec::text, :_ilosc :: text, :_procent :: text )");
				SqlAddParameterT<long>("_id_oc_odwieszanie", T1[0]);
				SqlAddParameterT<long>("_id_oc_podwieszanie_spec", st);
				SqlAddParameter("_ilosc", TKmC[0]);
				SqlAddParameter("_procent", TKmC[1]);
				SqlOpenDml();
				GridRefresh("OCR04SPEC");
				GridRefresh("OCR04SPEC2");
				RefreshCounters("OCR04SPEC");
				RefreshCounters("OCR04SPEC2");
			}
		}

		public void A04()
		{
			T = ReadFieldPanel("OCR04SPEC2", "id");
			T1 = ReadFieldMaster("id", "status");
			if(T1[1] > 1) { ShowM("Podwieszanie już zakończone - zmiany nie są możliwe", "Ocynkownia"); return; }
			st = GridSelRow("OCR04SPEC2");
			if(IsEmpty(st)) st = ToString(T[0]);
			if(IsEmpty(st))
				return;
			// This mirrors A01 for the second grid, deleting the selected or current rows whole.
			SqlSetCommand("SELECT ocynk.towar_odwieszanie( 'delete' :: text, :_id_oc_odwieszanie :: bigint, :_id_oc_podwieszanie_spec::text, null :: text, null :: text )");
			SqlAddParameter("_id_oc_odwieszanie", T1[0]);
			SqlAddParameter("_id_oc_podwieszanie_spec", st);
			SqlOpenDml();
			GridRefresh("OCR04SPEC");
			GridRefresh("OCR04SPEC2");
			RefreshCounters("OCR04SPEC");
			RefreshCounters("OCR04SPEC2");
		}
	}
}
