/*
 * Reacts to a change of the rodzaj field after RunAlgor("PRR01SPEC", 3) has run. When the value
 * really changed and differs from TRODZ, it blanks a wide set of dependent item fields and then
 * writes per-kind defaults. It then fills the four obram combos from one of two queries, and for a
 * new record it fetches tolerances for the kind, resets fields when the kind differs from the
 * preceding entry and writes kind-specific defaults. Every query uses command slot 0, so each set,
 * open and read sequence must finish before the next one starts.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan {
	public partial class PRR01SPEC_rodzaj : AlgorBase {

		public void A03() {
		        RunAlgor("PRR01SPEC", 3);
		//                        Kod
		        T = (object[])ReadField("rodzaj");
		        // TN holds the same current rodzaj as T, while TO holds the value from before the
		        // edit, so the block below fires only on an actual change.
		        TN = (object[])ReadField("rodzaj");
		        TO = ReadFieldOld("rodzaj");
			// All three conditions must hold: the value changed, TRODZ[0] is not empty, and the
			// new value differs from TRODZ[0]. Otherwise nothing is cleared here and control goes
			// straight to the combo setup.
			if (!Equals(TO[0], TN[0]) && !IsEmpty(TRODZ[0]) && !Equals(TN[0], TRODZ[0])) {
			        // SaveField takes alternating name and value pairs. These calls blank fields
			        // before the branch below writes its defaults, so the branch wins where both
			        // touch a field; for example, id_mg_slin_ppak_gora is nulled here, then set
			        // from the lookup for SW or SZ.
			        SaveField("oczkox", NULL, "oczkoy", NULL, "oczkox_przel_w", NULL, "oczkoy_przel_w", NULL);
			        SaveField("ilosckrat", NULL, "dlugl", NULL, "dlugloblicz", NULL, "szerboblicz", NULL, "szerb", NULL, "nazwa", NULL);
			        SaveField("id_mg_slin_nosny", NULL, "serratednosny", false, "id_mg_slin_laczacy", NULL, "serratedlacz", false);
			        SaveField("id_mg_slin_mata", NULL);
			        SaveField("id_mg_slin_obram_gora", NULL, "id_mg_slin_obram_dol", NULL, "id_mg_slin_obram_lewa", NULL, "id_mg_slin_obram_prawa", NULL, "serratedobram", false);
			        SaveField("id_mg_slin_blacha_boczna_lewa", NULL, "id_mg_slin_blacha_boczna_prawa", NULL, "bb_specjalne", false);
			        SaveField("id_mg_slin_bortnica_gora", NULL, "id_mg_slin_bortnica_dol", NULL, "id_mg_slin_bortnica_lewa", NULL, "id_mg_slin_bortnica_prawa", NULL);
			        SaveField("id_mg_slin_ppak_gora", NULL, "id_mg_slin_ppak_dol", NULL, "id_mg_slin_ppak_lewa", NULL, "id_mg_slin_ppak_prawa", NULL);
				if (T[0] == "SW" || T[0] == "SZ") {
			        // Looks up an item whose indek is 'LP' in magazyn '01', and limit 1 keeps at
			        // most one id.
			        SqlSetCommand(" select sl.id from mg_slin sl join mg_magazyny mg on mg.id_mg_aslin = sl.id_mg_aslin join mg_grupy gr on gr.kods='LP' where sl.indek ='LP' and magazyn ='01' order by magazyn limit 1", 0);
			        SqlOpenQuery(0);
			        TListwa = (object[])ReadSelect(0);
					// When the lookup returned a row, its id goes into id_mg_slin_ppak_gora;
					// otherwise the field is stored as NULL. The other three values are identical
					// on both paths.
					if (IsSelect) {
			        	SaveField("id_mg_slin_ppak_gora", TListwa[0], "border_set_wersja", 3, "b_toler", 0, "wyrob_kalkulacja_wersja", 2);
					} else {
			        	SaveField("id_mg_slin_ppak_gora", NULL, "border_set_wersja", 3, "b_toler", 0, "wyrob_kalkulacja_wersja", 2);
					}
				} else if (TN[0] == "RK") {
			        // RK repeats several of the clears above and additionally zeros both
			        // tolerances.
			        SaveField("id_mg_slin_mata", NULL);
			        SaveField("oczkox", NULL, "oczkoy", NULL, "l_toler", 0.0, "b_toler", 0.0);
			        SaveField("id_mg_slin_nosny", NULL, "serratednosny", false, "id_mg_slin_laczacy", NULL, "serratedlacz", false);
			        SaveField("id_mg_slin_blacha_boczna_lewa", NULL, "id_mg_slin_blacha_boczna_prawa", NULL, "bb_specjalne", false);
			        SaveField("id_mg_slin_ppak_gora", NULL, "id_mg_slin_ppak_dol", NULL, "id_mg_slin_ppak_lewa", NULL, "id_mg_slin_ppak_prawa", NULL);
			        SaveField("id_mg_slin_bortnica_gora", NULL, "id_mg_slin_bortnica_dol", NULL, "id_mg_slin_bortnica_lewa", NULL, "id_mg_slin_bortnica_prawa", NULL);
				} else if (T[0] == "KW") {
			        	// KW differs from the fallback only in border_set_wersja, which is 1 here
			        	// against 3 below.
			        	SaveField("id_mg_slin_blacha_boczna_lewa", NULL, "id_mg_slin_blacha_boczna_prawa", NULL, "id_mg_slin_ppak_gora", NULL, "border_set_wersja", 1, "b_toler", 3, "wyrob_kalkulacja_wersja", 1);
				} else {
			        	SaveField("id_mg_slin_blacha_boczna_lewa", NULL, "id_mg_slin_blacha_boczna_prawa", NULL, "id_mg_slin_ppak_gora", NULL, "border_set_wersja", 3, "b_toler", 3, "wyrob_kalkulacja_wersja", 1);
				}
			}
			// Combo source for RK: only group KT items from magazyn '02', with v as the item id
			// and k as indek followed by the name.
			sel_rk = @"select sl.id as v, indek||' '||sl.nazwa as k
            		from mg_slin sl
            		join mg_magazyny m on m.id_mg_aslin  = sl.id_mg_aslin
            		join mg_grupy g on g.id = sl.id_mg_grupy
            		where id_mg_grupy in (Select id from mg_grupy where kods = 'KT') and ( case when g.kods = 'PN' then magazyn='01' when g.kods = 'KT' then magazyn='02' end)
            		order by (Select kods from mg_grupy where id = id_mg_grupy) desc,sl.nazwa
            			";

			// Combo source for every other kind: PN items from magazyn codes matching ^(01|11),
			// plus groups matching ^KT|ZT from magazyn '02', sorted by group code descending, then
			// name.
			sel = @"  select sl.id as v, indek||' '||sl.nazwa as k
            		from mg_slin sl
            		join mg_magazyny m on m.id_mg_aslin  = sl.id_mg_aslin
            		join mg_grupy g on g.id = sl.id_mg_grupy
            		where id_mg_grupy in (Select id from mg_grupy where kods = 'PN' or kods = 'KT' or  kods = 'ZT') and ( case when g.kods = 'PN' then magazyn~'^(01|11)' when g.kods ~ '^KT|ZT' then magazyn='02' end)
            		order by (Select kods from mg_grupy where id = id_mg_grupy) desc,sl.nazwa
            			";
			// All four obram sides receive the same query, so they offer identical choices.
			if (T[0] == "RK") {
        			GridSetComboSelect("id_mg_slin_obram_gora", sel_rk);
        			GridSetComboSelect("id_mg_slin_obram_dol", sel_rk);
        			GridSetComboSelect("id_mg_slin_obram_lewa", sel_rk);
        			GridSetComboSelect("id_mg_slin_obram_prawa", sel_rk);
			} else {
        			GridSetComboSelect("id_mg_slin_obram_gora", sel);
        			GridSetComboSelect("id_mg_slin_obram_dol", sel);
        			GridSetComboSelect("id_mg_slin_obram_lewa", sel);
        			GridSetComboSelect("id_mg_slin_obram_prawa", sel);
			}
			// The tolerance lookup and the comparison with the preceding entry run only for a new
			// record.
			r = IsNewRecord();
			if (r) {
			// The parameter value is scaled by 100; for example, a stored 0.05 would be written as
			// 5.
			SqlSetCommand(" SELECT 100*kraty.param_wart(null::bigint, null::bigint, 'TolerancjaL'::text, :_rodzaj::text, 'I'::text) ", 0);
			SqlAddParameter("_rodzaj", T[0]);
			SqlOpenQuery(0);
			LToler = (object[])ReadSelect(0);
			SqlSetCommand(" SELECT 100*kraty.param_wart(null::bigint, null::bigint, 'TolerancjaB'::text, :_rodzaj::text, 'I'::text) ", 0);
			SqlAddParameter("_rodzaj", T[0]);
			SqlOpenQuery(0);
			BToler = (object[])ReadSelect(0);
			// When PosCP(0) is above zero, the rodzaj of the entry before it is compared. At zero,
			// TO is a copy of T, so the values match and the reset below is skipped.
			iRec = PosCP(0);
			if (iRec > 0) {
			TO = ReadCP(0, iRec - 1, "rodzaj");
			} else {
			TO = TablCopy(T);
			}
				if (!Equals(TO[0], T[0])) {
			        // Runs when the kind differs from the preceding entry. It sets rodzaj, clears
			        // grupa and every obram, bortnica and ppak item and size_add field, and sets
			        // ocynk to true before the branch below adds kind-specific values.
			        SaveField("rodzaj", T[0], "grupa", NULL, "oczkox", NULL, "oczkoy", NULL, "ocynk", true, "id_mg_slin_nosny", NULL, "serratednosny", false, "id_mg_slin_laczacy", NULL, "serratedlacz", false, "border_set_wersja", NULL, "serratedobram", false, "wyrob_kalkulacja_wersja", NULL, "id_mg_slin_obram_gora", NULL, "size_add_obram_gora", NULL, "id_mg_slin_obram_dol", NULL, "size_add_obram_dol", NULL, "id_mg_slin_obram_lewa", NULL, "size_add_obram_lewa", NULL, "id_mg_slin_obram_prawa", NULL, "size_add_obram_prawa", NULL, "id_mg_slin_bortnica_gora", NULL, "size_add_bortnica_gora", NULL, "id_mg_slin_bortnica_dol", NULL, "size_add_bortnica_dol", NULL, "id_mg_slin_bortnica_lewa", NULL, "size_add_bortnica_lewa", NULL, "id_mg_slin_bortnica_prawa", NULL, "size_add_bortnica_prawa", NULL, "id_mg_slin_blacha_boczna_lewa", NULL, "id_mg_slin_blacha_boczna_prawa", NULL, "id_mg_slin_ppak_gora", NULL, "size_add_ppak_gora", NULL, "id_mg_slin_ppak_dol", NULL, "size_add_ppak_dol", NULL, "id_mg_slin_ppak_lewa", NULL, "size_add_ppak_lewa", NULL, "id_mg_slin_ppak_prawa", NULL, "size_add_ppak_prawa", NULL);
				}

				if (T[0] == "SW" || T[0] == "SZ") {
        				SqlSetCommand(" select sl.id from mg_slin sl join mg_magazyny mg on mg.id_mg_aslin = sl.id_mg_aslin join mg_grupy gr on gr.kods='LP' where sl.indek ='LP' and magazyn ='01' order by magazyn limit 1 ", 0);
        				SqlOpenQuery(0);
        				TListwa = (object[])ReadSelect(0);
        				if (IsSelect) {
        		        		// Uses the same LP lookup as above, but l_toler and b_toler take
        		        		// the fetched tolerances instead of a fixed value.
        		        		SaveField("id_mg_slin_ppak_gora", TListwa[0], "border_set_wersja", 3, "l_toler", LToler[0], "b_toler", BToler[0], "wyrob_kalkulacja_wersja", 2);
        				} else {
        		        		SaveField("id_mg_slin_ppak_gora", NULL, "border_set_wersja", 3, "l_toler", LToler[0], "b_toler", BToler[0], "wyrob_kalkulacja_wersja", 2);
        				}
				} else if (T[0] == "KZ") {
        				// KZ leaves id_mg_slin_nosny untouched, clears id_mg_slin_laczacy and both
        				// serrated flags, and stores the fetched tolerances.
        				SaveField("serratednosny", false, "id_mg_slin_laczacy", NULL, "serratedlacz", false, "l_toler", LToler[0], "b_toler", BToler[0]);
				} else if (T[0] == "RK") {
        				SaveField("id_mg_slin_mata", NULL);
        				SaveField("oczkox", NULL, "oczkoy", NULL, "l_toler", LToler[0], "b_toler", BToler[0]);
				} else {
        				// Fallback for any other kind: nulls both blacha_boczna sides and
        				// ppak_gora, sets both versions to 1 and stores the fetched tolerances.
        				SaveField("id_mg_slin_blacha_boczna_lewa", NULL, "id_mg_slin_blacha_boczna_prawa", NULL, "id_mg_slin_ppak_gora", NULL, "border_set_wersja", 1, "l_toler", 3, "l_toler", LToler[0], "b_toler", BToler[0], "wyrob_kalkulacja_wersja", 1);
				}
			}
		}
	}
}
