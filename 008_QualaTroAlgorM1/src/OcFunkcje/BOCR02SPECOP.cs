/*
 * Checks that the receipt in panel OCR02 is not approved, then passes its id and the selected
 * offer lines to a database function. It shows the function's reply and refreshes the counters and
 * both grids.
 */
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.OcFunkcje {
	public class BOCR02SPECOP : AlgorBase {
		public void A00() {
			T =             (object[])ReadFieldPanel("OCR02", "id", "status")
			;
			// Status 1 blocks adding lines, so the user must withdraw approval first.
			if ((T[1]==1)) {
				ShowM("Przyjęcie towaru zatwierdzone - nie można już dopisywać bez cofnięcia zatwierdzenia"
				, "Komunikat", 0, 2)
				;
				return;
			}
			Gr =             (object[])ReadField("id")
			;
			st = GridSelRow("OCR02SPECO")
			;
			// With nothing selected in the grid, the current record's id is sent instead.
			if (IsEmpty(st)) {
				st = 
				ToString(Gr[0]);
			}
			if (!IsEmpty(st)) {
				k = ShowM("Czy chcesz utworzyć przyjęcie z zaznaczonych pozycji ofert ?", "Ocynkownia"
				, 4, 1)
				;
				// Only a reply of 6 runs the function.
				if ((k==6)) {
					SqlSetCommand(" SELECT ocynk.oc_przyjecie_from_oferta( :_id_oc_przyjecie :: bigint, :_id_oc_oferta_spec :: text); ", 0)
					;
					SqlAddParameterT<long>("_id_oc_przyjecie", T[0])
					;
					SqlAddParameter("_id_oc_oferta_spec", st)
					;
					SqlOpenQuery(0, null)
					;
					// The first column of the result row is the message shown.
					KOM =
					(object[])ReadSelect(0);
					ShowM(KOM[0], "Komunikat", 0, 0)
					;
					RefreshCounters("OCR02")
					;
					GridRefresh("OCR02SPECO")
					;
					GridRefresh("OCR02SPEC")
					;
				}
			}
		}
	}
}
