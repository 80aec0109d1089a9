/*
 * Gives the SR01 sales grid two row actions. A00 sets or clears the fiscal receipt number of the
 * selected sale, but only when the sale's register allows receipts. A01 removes the sale's cash
 * payment through a database function. Each asks for confirmation. A01 always checks a code the
 * user must retype from the pair that iksys.captch() returns, and A00 checks it only outside
 * Telbetix sessions.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.SprzFunkcje {
	public class BSR01PAR : AlgorBase {
		private dynamic nrpar;

		public void A00() {
			// T[0] is the sale id and T[1] its register id, used below in that order.
			T = (object[])ReadField("id", "id_mg_rejestry");
			SqlSetCommand(" SELECT coalesce(b_paragony,false) FROM mg_rejestry WHERE id=:idd ");
			SqlAddParameter("idd", T[1]);
			SqlOpenQuery();
			TW = (object[])ReadSelect();
			// A null b_paragony is turned into false by coalesce, so such a register also stops
			// the action here.
			if (TW[0] == false) {
				ShowM("Rejestr nie jest przeznaczony dla paragonów fiskalnych", "Sprzedaż");
				return;
			}
			else {
				k = ShowM("Czy poprawić numer paragonu do danej faktury", "Sprzedaż", 4);
				// Only a result of 6 from the style-4 prompt goes on; any other answer ends the
				// action without a message.
				if (k == 6) {
					// Outside Telbetix sessions the user must retype the second element of the
					// pair returned by iksys.captch(), shown the first.
					if (IsTelbetix == false) {
						SqlSetCommand(" SELECT a[1],a[2] FROM (SELECT iksys.captch() AS a) x ");
						SqlOpenQuery();
						KOM = (object[])ReadSelect();
						zz = "Podaj numer weryfikacyjny dla kodu: " + ToString(KOM[0]);
						captch = MyInputBox("TextBox", zz, "0000", "");
						if (captch == "Cancel" || IsEmpty(captch)) return;
						if (ToString(captch) != ToString(KOM[1])) {
							ShowM("Podany kod jest błędny - Funkcja nie zostanie uruchomiona", "Komunikat");
							return;
						}
					}
	
					nrpar = "";
					nrpar = MyInputBox("TextBox", "Podaj numer paragonu", nrpar, "");
					if (nrpar == "Cancel" || IsEmpty(nrpar)) return;
					// Typing X clears the number to NULL. Otherwise any entry whose integer value
					// is not above zero, such as 0 or -5, ends without writing.
					if (nrpar == "X")
						nrpar = NULL;
					else {
						if (!(ToInt(nrpar) > 0)) return;
					};
					// One command updates the sale and its mg_velsavik rows, so both carry the
					// same receipt number.
					SqlSetCommand(" UPDATE mg_sprzedaz SET nr_paragonu=:nr::bigint WHERE id=:id; UPDATE mg_velsavik SET nr_paragonu=:nr::bigint WHERE id_mg_sprzedaz=:id; ");
					SqlAddParameter("id", T[0]);
					SqlAddParameterT<long>("nr", nrpar);
					SqlOpenDml();
					GridRefresh("SR01");
				}
			}
		}

		public void A01() {
			T = (object[])ReadField("id");
			k = ShowM("Czy skasować zapłatę do kasy ?", "Sprzedaż", 4);
			if (k == 6) {
				SqlSetCommand(" SELECT a[1],a[2] FROM (SELECT iksys.captch() AS a) x ");
				SqlOpenQuery();
				KOM = (object[])ReadSelect();
				zz = "Podaj numer weryfikacyjny dla kodu: " + ToString(KOM[0]);
				captch = MyInputBox("TextBox", zz, "0000", "");
				if (captch == "Cancel" || IsEmpty(captch)) return;
				if (ToString(captch) != ToString(KOM[1])) {
					ShowM("Podany kod jest błędny - Funkcja nie zostanie uruchomiona", "Komunikat");
					return;
				};
				SqlSetCommand(" SELECT mg.mg_fas_zaplata_delete(:_id_mg_sprzedaz::bigint) ");
				SqlAddParameterT<long>("_id_mg_sprzedaz", T[0]);
				SqlOpenQuery();
				KOM = (object[])ReadSelect();
				// An empty result from the delete function means nothing is shown. Any other text
				// is displayed before the counters and grid refresh.
				if (ToString(KOM[0]) != "")
					ShowM(KOM[0], "Komunikat", 0, 2);
				RefreshCounters("SR01");
				GridRefresh("SR01");
			}
		}
	}
}
