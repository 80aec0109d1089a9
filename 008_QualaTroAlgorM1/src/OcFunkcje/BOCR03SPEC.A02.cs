/*
 * Takes the selected OCR03SPEC row id and the master record's id, asks for either a quantity or a
 * percentage, and passes the one given to the database function ocynk.towar_trawersa as an insert,
 * then reloads both OCR03SPEC grids and their counters.
 */
using System.Xml.Serialization;
using System.Windows.Forms;


namespace QualaTro.Algor.M1.OcFunkcje
{
	public partial class BOCR03SPEC:AlgorBase
    {

		public void A02()
		{
			T = ReadFieldPanel("OCR03SPEC", "id");
			T1 = ReadFieldMaster("id" , "status");

			st = ToString(T[0]);


			// Nothing happens when no OCR03SPEC row id is read.
			if (!IsEmpty(st))
			{
				def = ToString("", null) + "|@|" + ToString("", null);
				sel = _sel + " |@| ";

				KmC = MyInputBox("Currency|@|Currency", "Podaj ilość|@|LUB\n\nPodaj procent", def, sel);
				c = "|@|";
				if (KmC != "Cancel")
				{

					// The two input values come back joined by |@|; swapping that for a single «
					// lets SplitToTabl cut them into TKmC[0] (quantity) and TKmC[1] (percent).
					KmC = Replace(KmC, c, "«");

					TKmC = SplitToTabl(KmC, "«");

					// Exactly one field must be filled: both filled or both empty ends the method
					// with a message and no database call.
					if ( TKmC[0] != "" && TKmC[1] != "" )
                    {
					  ShowM("Zdecyduj się tylko na jeden podział", "Komunikat", 0, 2);
					  return;
                    }

					if ( IsEmpty(TKmC[0]) && IsEmpty(TKmC[1]) )
                    {
					  ShowM("Zdecyduj się na jeden z podziałów", "Komunikat", 0, 2);
					  return;
                    }


					// Quantity and percent are both sent as text, so the unused field goes through
					// as it came from the input box.
					SqlSetCommand("SELECT ocynk.towar_trawersa( 'insert' :: text, :_id_oc_podwieszanie :: bigint, :_id_oc_przyjecie_spec::text, null :: text, :_ilosc :: text, :_procent :: text)");
					SqlAddParameterT<long>("_id_oc_podwieszanie", T1[0]);
				    SqlAddParameterT<long>("_id_oc_przyjecie_spec", st);
					SqlAddParameter("_ilosc", TKmC[0]);
				    SqlAddParameter("_procent", TKmC[1]);
					SqlOpenDml();


					GridRefresh("OCR03SPEC");
					GridRefresh("OCR03SPEC2");
					RefreshCounters("OCR03SPEC");
					RefreshCounters("OCR03SPEC2");
				}
			}
		}
	}
}
