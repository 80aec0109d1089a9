/*
 * Reads the selected row id from panel OCR03SPEC2 and the master id, prompts for either a quantity
 * or a percent, and passes them to ocynk.towar_trawersa in 'delete' mode. Both grids and their
 * counters are then refreshed.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.OcFunkcje
{
	/**
 * <summary>
 * Opis Algorytmu 'BOCR03SPEC'
<html>
<body>
<strong>Podział Trawersa </strong>
</body>
</html>
 * </summary>
 **/
	public partial class BOCR03SPEC: AlgorBase
	{
		
		public void A03() {
			T = ReadFieldPanel("OCR03SPEC2", "id");
			T1 = ReadFieldMaster("id", "status");
			st = ToString(T[0]);
			// Without an id in OCR03SPEC2, nothing is prompted or changed.
			if (!IsEmpty(st)) {
				def = ToString("") + "|@|" + ToString("");
				sel = _sel + " |@| ";
				KmC = MyInputBox("Currency|@|Currency", "Podaj ilość|@|LUB\n\nPodaj procent", def, sel);
				c = "|@|";
				if (KmC != "Cancel") {
					// The separator becomes one character so the split puts the quantity at index
					// 0 and the percent at index 1; for example, input "5|@|" gives "5" and "".
					KmC = Replace(KmC, c, "«")
					;
					TKmC = SplitToTabl(KmC, "«")
					;
					// Exactly one field may be filled; if both or neither are filled, a message is
					// shown and the method returns.
					if (TKmC[0] != "" && TKmC[1] != "") {
						ShowM("Zdecyduj się tylko na jeden podział", "Komunikat", 0, 2);
						return;
					}
					else {
						if (IsEmpty(TKmC[0]) && IsEmpty(TKmC[1])) {
							ShowM("Zdecyduj się na jeden z podziałów", "Komunikat", 0, 2);
							return;
						}
						else {
							// Both values are sent as text, with the unused one left empty.
							SqlSetCommand("SELECT ocynk.towar_trawersa( 'delete' :: text, :_id_oc_podwieszanie :: bigint, null :: text, :_id_oc_podwieszanie_spec :: text, :_ilosc :: text, :_procent :: text)", 0);
							SqlAddParameter("_id_oc_podwieszanie", T1[0]);
							SqlAddParameter("_id_oc_podwieszanie_spec", st);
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
	}
}
