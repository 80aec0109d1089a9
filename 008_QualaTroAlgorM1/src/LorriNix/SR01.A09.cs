/*
 * Validates a sales invoice before it is saved and carries out its cancellation. A09 reads the
 * edited and previous values of the same ten fields into TANew and TAOld, so both arrays share
 * indexes: 0 is anul, 1 id, 2 nr_faktury, 3 id_kontr_perso, 5 term_p, 6 d_vat and 9 dni_zwrotki. A
 * query on the invoice sets TP, which later checks reuse. Field rules set result to false, and any
 * failed second-password prompt or aborted cancellation returns early.
 */
using System.Dynamic;
using System.Runtime.CompilerServices;
namespace QualaTro.Algor.M1.LorriNix {
	public partial class SR01: AlgorBase {
		private dynamic TAOld;
		public void A09() {
			r = IsNewRecord();
			TANew = (object[])ReadField("anul", "id", "nr_faktury", "id_kontr_perso", "d_dowodu", "term_p", "d_vat", "netto_brutto", "rodzaj", "dni_zwrotki" );
			// TAOld is kept as a field and stays dynamic, so that index 0 can be compared with
			// true and negated directly.
			TAOld = ReadFieldOld("anul", "id", "nr_faktury", "id_kontr_perso", "d_dowodu", "term_p", "d_vat", "netto_brutto", "rodzaj", "dni_zwrotki" );
			// TP[0] adds up the receipt or cash-position ids over all joined rows, so any nonzero
			// one makes the sum positive. TP[1] holds the print person, and later checks treat a
			// non-empty value as meaning the invoice has been printed.
			s3 = @"
            		SELECT sum(coalesce(s.id_ks_kasa_poz,s.nr_paragonu,d.nr_paragonu,0)),max(s.osoba_print) as osoba_print
            		FROM mg_sprzedaz s
            		LEFT JOIN mg_velsavik d ON s.id = d.id_mg_sprzedaz
            		WHERE s.id = :id_s
            	";
			SqlSetCommand(s3);
			SqlAddParameter("id_s", TANew[1]);
			SqlOpenQuery();
			TP = (object[])ReadSelect(); 
			if(IsSelect) {
				TP[0] = Coalesce(TP[0], 0);
				// Setting anul on an invoice that already has a receipt or payment is undone at
				// once by resetting the field, and nothing else is checked.
				if((TP[0] > 0) && Equals(TANew[0], true)) {
					ShowM(
						"Do faktury był drukowany paragon lub była wykonana zapłata do kasy. Anulowanie nie nastąpi!",
						"Sprzedaż",
						0,
						2
					);
					SaveField("anul", false);
					return;
				}
			}
			// An empty old flag counts as not cancelled, so the comparisons below treat a new
			// record like an uncancelled one.
			if(IsEmpty(TAOld[0])) {
				TAOld[0] = false;
			}
			// Clearing the cancellation flag also erases the stored reason.
			if((TAOld[0] == true) && (TANew[0] == false)) {
				SqlSetCommand(" UPDATE mg_sprzedaz SET przyczyna = null WHERE id = :idd");
				SqlAddParameterT<long>("idd", TANew[1]);
				SqlOpenDml();
			}
			// These checks do not return, so every failed rule shows its own message before the
			// save is refused.
			if(IsEmpty(TANew[5]) && IsEmpty(TANew[9])) {
				ShowM(
					"Musi być uzupełnione jedno z pól albo termin płatności albo dni od daty dostarczenia ",
					"Faktury sprzedaży",
					0,
					2
				);
				result = false;
			}
			if(IsEmpty(TANew[6])) {
				ShowM(
					"Pole 'Data VAT' nie może być puste",
					"Faktury sprzedaży",
					0,
					2
				);
				result = false;
			}
			// e[0] is true only when the FAKBLOKZMIANADRUK parameter equals 'NIE'. A missing
			// parameter coalesces to '', so edits after printing stay locked.
			SqlSetCommand(@" SELECT coalesce(iksys.parametry('FAKBLOKZMIANADRUK'::text) ,'')='NIE'");
			SqlOpenQuery();
			dynamic[] e = ReadSelect();
			if(!Equals(TANew[3], TAOld[3]) && !IsEmpty(TP[1]) && (e[0] == false)) {
				ShowM(
					"Po wydrukowaniu nie można zmieniać kontrahenta dla zmiany wymagane jest drugie hasło",
					"Faktury sprzedaży",
					0,
					3
				);
				b = Haslo2();
				if(!b) {
					result = false;
					return;
				}
				// One accepted second password unlocks the number check below as well, so the
				// password is asked for only once.
				e[0] = true;
			}
			if(!Equals(TANew[2], TAOld[2]) && !IsEmpty(TP[1]) && (e[0] == false)) {
				ShowM(
					"Po wydrukowaniu nie można zmienić numeru",
					"Faktury sprzedaży",
					0,
					3
				);
				b = Haslo2();
				if(!b) {
					result = false;
					return;
				}
			}
			if(TANew[0]) {
				if(!TAOld[0]) {
					// TNksieg[0] compares the F1 module row (rok_kal, abs(mc_kal), ksiegi) with
					// the current rokKal, mcKal and ksiegi as an ordered tuple. For example, (2,
					// 5, x) <= (2, 6, y) is true whatever x and y are.
					SqlSetCommand(" SELECT (rok_kal,abs(mc_kal),ksiegi)<=(:a_rok_kal,:a_mc_kal,:_ksiegi) FROM iksys.moduly WHERE modul='F1' ");
					SqlAddParameter("a_rok_kal", rokKal);
					SqlAddParameter("a_mc_kal", mcKal);
					SqlAddParameter("_ksiegi", ksiegi);
					SqlOpenQuery(3);
					TNksieg = (object[])ReadSelect(3); 
					odp = ShowM(
						"Czy anulować fakturę? Anulowanie spowoduje wyzerowanie pozycji faktury.",
						"Sprzedaż",
						4,
						1
					);
					// The reason is collected only if the reply is 6 and the period check passes.
					// Any other outcome falls through to the reset at the end of the method.
					if((odp == 6) && (TNksieg[0])) {
						p = "";
						p = MyInputBox(
							"TextBox",
							"Wprowadź przyczynę anulowania faktury. \nAnuluj powoduje wycofanie zmian",
							p,
							""
						);
						if((p == "Cancel")) {
							ShowM(
								"F10 anuluje zmiany.",
								"Sprzedaż",
								0,
								0
							);
							result = false;
							return;
						}
						if(Length(p) < 8) {
							ShowM(
								"Nie można zapisać bez podania przyczyny!",
								"Sprzedaż",
								0
							);
							result = false;
							return;
						}
						SqlSetCommand(" UPDATE mg_sprzedaz SET przyczyna = :pp WHERE id = :idd");
						SqlAddParameter("pp", p);
						SqlAddParameterT<long>("idd", TANew[1]);
						SqlOpenDml();
						SqlSetCommand(" SELECT mg.faktura_anulowanie(:idd::bigint) ");
						SqlAddParameter("idd", TANew[1]);
						SqlOpenQuery(7);
						W = (object[])ReadSelect(7); 
						// An empty string from mg.faktura_anulowanie allows the cancellation. Any
						// other result reverts anul.
						if((W[0] == "")) {
							SqlSetCommand(
								" UPDATE mg_velsavik_pozycje SET ilosc = 0 WHERE id_mg_velsavik IN (SELECT id FROM mg_velsavik WHERE id_mg_sprzedaz = :idd) "
							);
							SqlAddParameter("idd", TANew[1]);
							SqlOpenDml();
							if(idfirm == "KRA") {
								SqlSetCommand(
									" UPDATE kraty.kr_paczki SET id_mg_sprzedaz = null WHERE id_mg_sprzedaz = :idd "
								);
								SqlAddParameter("idd", TANew[1]);
								SqlOpenDml();
							}
							SaveField("icolor", 14);
							// The document-state call with -1 comes before the booking entries
							// change and the call with 1 comes after them. Entries on accounts
							// beginning with 20 are kept, but their amounts are set to zero.
							SqlSetCommand(" SELECT modulf1.zsz_mg_sprzedaz_dok(:idd, -1::smallint) ");
							SqlAddParameter("idd", TANew[1]);
							SqlOpenDml();
							s2 = @"
            						DELETE FROM ks_dekret WHERE id_mg_sprzedaz = :id_s AND konto !~'^20';
            						UPDATE ks_dekret SET kwota = 0.0, kwotaw = 0.0 WHERE id_mg_sprzedaz = :id_s;
            
            					;";
							SqlSetCommand(s2);
							SqlAddParameter("id_s", TANew[1]);
							SqlOpenDml();
							SqlSetCommand(" SELECT modulf1.zsz_mg_sprzedaz_dok(:idd, 1::smallint) ");
							SqlAddParameter("idd", TANew[1]);
							SqlOpenDml();
							ShowM(
								"Faktura została anulowana",
								"Sprzedaż",
								0,
								0
							);
							return;
						} else {
							SaveField("anul", false);
							ShowM(
								"Faktura nie może być anulowana ze względu na ujemne stany",
								"Sprzedaż",
								0,
								3
							);
							return;
						}
					}
					SaveField("anul", false);
				}
			}
		}
	}
}
