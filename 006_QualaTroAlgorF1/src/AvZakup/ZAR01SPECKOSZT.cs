/*
 * Sets up the sl_1 and sl_2 grid columns and guards adding or editing items for a ks_faz row. A01
 * hides both columns, then finds the ks_rejestry_opis row for the register and the ldekr value.
 * That row can unhide each column as a text box, or turn it into a combo box fed by a query built
 * from sl_anal. A04 and A06 read flags of the master-master ks_faz row and set result to false,
 * with a message, when the row may not take new or changed items. Data passes between steps
 * through fields such as T, TP, TSe, s_combo and a.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvZakup
{
	public class ZAR01SPECKOSZT : AlgorBase
	{
		public void A01() {
			// T holds id_ks_rejestry, rok, mc and ksiegi in that order; T[0], T[1] and T[3] are
			// read below.
			T = ReadFieldMasterMaster(new string[] { "id_ks_rejestry", "rok", "mc", "ksiegi" });
			TP = ReadFieldMaster(new string[] { "ldekr" });
			// Both columns start hidden as text boxes, so they stay that way when ldekr is empty
			// or no description row matches.
			HideColumn("sl_1", true);
			GridSetColClass("sl_1", "TextBox");
			HideColumn("sl_2", true);
			GridSetColClass("sl_2", "TextBox");
			if (!IsEmpty(TP[0])) {
				SqlSetCommand(" SELECT rejestr FROM ks_rejestry WHERE id=:_id");
				SqlAddParameter("_id", T[0]);
				SqlOpenQuery();
				// TREJ[0] is the register's rejestr value, used as tdekr in the next query.
				TREJ = ReadSelect();
				if (!IsEmpty(TP[0])) {
					SqlSetCommand(" SELECT sl_1,sl_2,show_sl_1,show_sl_2 FROM ks_rejestry_opis WHERE modul='Z' AND tdekr=:_rej AND ldekr=:_war ");
					SqlAddParameter("_rej", TREJ[0]);
					SqlAddParameter("_war", TP[0]);
					SqlOpenQuery();
					// R holds sl_1, sl_2, show_sl_1 and show_sl_2; R[2] and R[3] act as booleans.
					dynamic[] R = ReadSelect();
					if (IsSelect) {
						if (R[2]) {
							HideColumn("sl_1", false);
							GridSetColClass("sl_1", "TextBox");
						}
						if (R[3]) {
							HideColumn("sl_2", false);
							GridSetColClass("sl_2", "TextBox");
						}
						if (!IsEmpty(R[0])) {
							// With "A:" in the value, the sl_anal row itself produces the combo
							// SQL by concatenation. For example, field kod, field_opis nazwa,
							// _from x and _where y give " select kod as v, kod as k, nazwa as o
							// from x where y order by kod". That text lands in TSe[0], and opis
							// lands in TSe[1].
							if (Contains(R[0], "A:")) {
								s10=@"
            			                select ' select '||field||' as v, '||field||' as k, '||coalesce(field_opis,'')||' as o  from '||_from||' where '||_where||' order by '||field,opis
            			                from sl_anal
            			                where analityka=:analit and rok=:rok::int2 and ksiegi=:ksiegi::int2 and _from is not null and _where is not null
                          			 	";
								SqlSetCommand(s10);
								SqlAddParameter("analit", R[0]);
								SqlAddParameter("rok", T[1]);
								SqlAddParameter("ksiegi", T[3]);
								SqlOpenQuery(12);
								TSe = ReadSelect(12);
								s_combo = TSe[0];
							} else {
								// Otherwise the combo lists sl_subanal codes, with kods as value
								// and key and opis as label. Values are written into the text
								// itself, because the string is handed to the grid rather than run
								// here with SqlAddParameter.
								s_combo = @"
            			                    select s.kods as v,s.kods as k,s.opis as o
                          			        from sl_anal a
                                		    left join sl_subanal s on a.id=s.id_sl_anal
            			                    where a.analityka=':analit' and a.rok=:rok::int2 and a.ksiegi=:ksiegi::int2
                          			        order by s.kods
                           		        ";
								// Doubling single quotes keeps a value like O'X a single literal,
								// 'O''X', inside the quoted placeholder.
								s_combo = Replace(s_combo, ":analit", Convert.ToString(R[0]).Replace("'", "''"));
								s_combo = Replace(s_combo, ":rok", T[1]);
								s_combo = Replace(s_combo, ":ksiegi", T[3]);
								// This query only fetches the sl_anal opis as its second column,
								// so TSe[1] serves as the caption, just as in the "A:" branch.
								s11=@"
                          				  select '',opis
                          				  from sl_anal
                          				  where analityka=:analit and rok=:rok::int2 and ksiegi=:ksiegi::int2
                           			";
								SqlSetCommand(s11);
								SqlAddParameter("analit", R[0]);
								SqlAddParameter("rok", T[1]);
								SqlAddParameter("ksiegi", T[3]);
								SqlOpenQuery(12);
								TSe = ReadSelect(12);
							}
							HideColumn("sl_1", false);
							GridSetColClass("sl_1", "ComboBox");
							GridSetComboSelect("sl_1", s_combo);
							TextColumn("sl_1", TSe[1]);
						}
						// The same steps repeat for sl_2, driven by R[1].
						if (!IsEmpty(R[1])) {
							if (Contains(R[1], "A:")) {
								s10=@"
            			                select ' select '||field||' as v, '||field||' as k, '||coalesce(field_opis,'')||' as o  from '||_from||' where '||_where||' order by '||field,opis
            			                from sl_anal
            			                where analityka=:analit and rok=:rok::int2 and ksiegi=:ksiegi::int2 and _from is not null and _where is not null
                          			 	";
								SqlSetCommand(s10);
								SqlAddParameter("analit", R[1]);
								SqlAddParameter("rok", T[1]);
								SqlAddParameter("ksiegi", T[3]);
								SqlOpenQuery(12);
								TSe = ReadSelect(12);
								s_combo = TSe[0];
							} else {
								s_combo = @"
            			                    select s.kods as v,s.kods as k,s.opis as o
                          			        from sl_anal a
                                		    left join sl_subanal s on a.id=s.id_sl_anal
            			                    where a.analityka=':analit' and a.rok=:rok::int2 and a.ksiegi=:ksiegi::int2
                          			        order by s.kods
                           		        ";
								s_combo = Replace(s_combo, ":analit", Convert.ToString(R[1]).Replace("'", "''"));
								s_combo = Replace(s_combo, ":rok", T[1]);
								s_combo = Replace(s_combo, ":ksiegi", T[3]);
								s11=@"
                          				  select '',opis
                          				  from sl_anal
                          				  where analityka=:analit and rok=:rok::int2 and ksiegi=:ksiegi::int2
                           			";
								SqlSetCommand(s11);
								SqlAddParameter("analit", R[1]);
								SqlAddParameter("rok", T[1]);
								SqlAddParameter("ksiegi", T[3]);
								SqlOpenQuery(12);
								TSe = ReadSelect(12);
							}
							HideColumn("sl_2", false);
							GridSetColClass("sl_2", "ComboBox");
							GridSetComboSelect("sl_2", s_combo);
							TextColumn("sl_2", TSe[1]);
						}
					}
				}
			}
		}
		public void A04() {
			DN2 = ReadFieldMasterMaster(new string[] { "id" });
			SqlSetCommand(" SELECT bloka_dekr, d_ksieg, anul FROM ks_faz WHERE id=:_id ");
			SqlAddParameter("_id", DN2[0]);
			SqlOpenQuery();
			TBlok = ReadSelect();
			// X is true only when d_ksieg is non-empty and bloka_dekr is true.
			dynamic X = !IsEmpty(TBlok[1]) && TBlok[0] == true;
			a = X ? 1 : 0;
			// Both checks run, so a row that is cancelled and blocked shows two messages; result
			// ends false either way.
			if (TBlok[2] == true) {
				ShowM("Nie można dodawać pozycji do faktur anulowanych.", "Zakup");
				result = false;
			}
			if (a == 1) {
				ShowM("Nie można dodawać pozycji do faktur zadekretowanych.", "Zakup");
				result = false;
			}
		}
		public void A06() {
			DN1 = ReadFieldMasterMaster(new string[] { "id" });
			// These are the same checks as A04 but without anul, and they guard editing items
			// rather than adding them.
			SqlSetCommand(" SELECT bloka_dekr, d_ksieg FROM ks_faz WHERE id=:_id_ks_faz ");
			SqlAddParameter("_id_ks_faz", DN1[0]);
			SqlOpenQuery();
			TBlok = ReadSelect();
			dynamic X = !IsEmpty(TBlok[1]) && TBlok[0] == true;
			a = X ? 1 : 0;
			if (a == 1) {
				ShowM("Nie można poprawiać pozycji faktur zadekretowanych.", "Zakup");
				result = false;
			}
		}
	}
}
