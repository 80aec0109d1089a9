/*
 * Copies the current row's posting variant to another register. After the user confirms, two combo
 * boxes offer registers and document symbols, with lists chosen by the row's modul field. Both
 * picks must be non-empty before the database function przepisz_wariant is called with them and
 * the row's fields. Its first returned value picks the message, and on 0 the SA07 grid is
 * refreshed.
 */
using System.Linq;

namespace QualaTro.Algor.F1.ZaFunkcje {
	public class BSA07COPY : AlgorBase {
		public void A00() {
			il = RecCount();
			// With no records, nothing is read and no dialog appears.
			if ((il > 0)) {
				T = ReadField2(new string[] { "id", "tdekr", "ldekr", "wariant", "typam", "id_dekre_wariant", "modul" });
				y = ShowM("Czy przekopiować wybrany wariant księgowania " + T[1] + " " + T[2] + " " + T[3] + " " + T[4] + " dla nowego rejestru?", "Zakup", 4, 1);
				// Only answer code 6 from the confirmation dialog goes on; any other answer ends
				// without a message.
				if (y == 6) {
					// Two empty defaults, joined by the same |@| separator that pairs each input
					// field with its prompt and query.
					def = ToString("") + "|@|" + ToString("");
					if ((T[6] == "Z")) {
						sel1 = "select null as v, null as k union select rejestr as v,rejestr||' '||coalesce(nazwa,'') as k from ks_rejestry  where rejestr <> '???' order by v NULLS FIRST";
						sel2 = "select null as v, null as k union select distinct on (sd) sd as v,sd||' '||coalesce(opis,'') as k from sl_sd where typ_velsavik = 'Z' order by v NULLS FIRST";
					} else {
						if ((T[6] == "S")) {
							// For module S, the registers come from mg_rejestry and the symbols
							// are those with typ_velsavik 'S'.
							sel1 = " select null as v, null as k union select rejestr as v,rejestr||' '||coalesce(nazwa,'') as k from mg_rejestry order by v NULLS FIRST";
							sel2 = " select null as v, null as k union select distinct on (sd) sd as v,sd||' '||coalesce(opis,'') as k from sl_sd where typ_velsavik = 'S' order by v NULLS FIRST";
						}
					}
					sel = sel1 + " |@| " + sel2;
					KmC = MyInputBox("ComboBox|@|ComboBox", "Podaj do którego rejestru chcesz przekopiować|@|Podaj symbol dowodu księgowego", def, sel);
					c = "|@|";
					if ((KmC != "Cancel")) {
						// Swapping |@| for a single « lets SplitToTabl split the answer into
						// register (index 0) and symbol (index 1).
						KmC = Replace(KmC, c, "«");
						TKmC = SplitToTabl(KmC, "«");
						if (IsEmpty(TKmC[0])) {
							TKmC[0] = NULL;
						}
						if (IsEmpty(TKmC[1])) {
							TKmC[1] = NULL;
						}
						if ((IsEmpty(TKmC[0]) && IsEmpty(TKmC[1]))) {
							ShowM("Nie wybrano ani rejestru ani symbolu dowodu księgowego!", "Zakup", 0, 2);
							return;
						}
						if (IsEmpty(TKmC[0])) {
							ShowM("Nie wybrano rejestru!", "Zakup", 0, 2);
							return;
						}
						if (IsEmpty(TKmC[1])) {
							ShowM("Nie wybrano symbolu dowodu księgowego!", "Zakup", 0, 2);
							return;
						}
						// id_dekre_wariant (T[5]) is cast to int8; all other parameters go as
						// text.
						SqlSetCommand("SELECT przepisz_wariant( :rejestr::text, :sd::text, :tdekr::text, :ldekr::text, :wariant::text, :typam::text, :id_dekre_wariant::int8)", 0);
						SqlAddParameter("rejestr", TKmC[0]);
						SqlAddParameter("sd", TKmC[1]);
						SqlAddParameter("tdekr", T[1]);
						SqlAddParameter("ldekr", T[2]);
						SqlAddParameter("wariant", T[3]);
						SqlAddParameter("typam", T[4]);
						SqlAddParameter("id_dekre_wariant", T[5]);
						SqlOpenQuery(0);
						TW = ReadSelect(0);
						// 0 means copied, 1 no register in module Zakup, 2 no document symbol;
						// other values show nothing.
						if ((TW[0] == 0)) {
							GridRefresh("SA07");
							ShowM("Przepisanie zakończone.", "Zakup", 0, 0);
						} else {
							if ((TW[0] == 1)) {
								ShowM("Brak rejestru w module Zakup.", "Zakup", 0, 0);
							} else {
								if ((TW[0] == 2)) {
									ShowM("Brak symbolu dowodu w module Księgowość.", "Zakup", 0, 2);
								}
							}
						}
					} else {
						ShowM("Przekopiowanie anulowane", "Zakup", 0, 2);
					}
				}
			}
		}
	}
}
