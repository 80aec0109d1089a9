/*
 * Resets and configures a product specification when its "rodzaj" type changes. A01 stores the
 * type value in TRODZ, and A03 compares that stored value with the current one. If they differ,
 * A03 clears the type-dependent dimension and material fields. It then picks the row query behind
 * the four border combos. For a new record it also seeds tolerances and calculation versions,
 * which depend on the type.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
	public class PRR02SPEC_rodzaj : AlgorBase
	{
		/// <summary>
		/// Stores the type for A03. The comparison at the top of A03 only sees a change if A01 ran
		/// before the value was edited.
		/// </summary>
		public void A01()
		{
			TRODZ = ReadField("rodzaj");
		}
		public void A03()
		{
			// Runs step 3 of the shared PRR02SPEC algorithm before this type-specific handling.
			RunAlgor("PRR02SPEC", 3);




			T = ReadField("rodzaj");
			TN = ReadField("rodzaj");
			TO = ReadFieldOld("rodzaj");

			// Skipped when the stored type was empty, so a first assignment of the type keeps
			// whatever the fields already hold.
			if (!Equals(TRODZ[0], TN[0]) && !IsEmpty(TRODZ[0])){
				SaveField("oczkox", NULL,
						"oczkoy", NULL,
						"oczkox_przel_w", NULL,
						"oczkoy_przel_w", NULL
						);
				SaveField("ilosckrat", NULL,
						"dlugl", NULL,
						"dlugloblicz", NULL,
						"szerboblicz", NULL,
						"szerb", NULL,
						"nazwa", NULL
						);
				SaveField("id_mg_slin_nosny", NULL,
						"serratednosny", false,
						"id_mg_slin_laczacy", NULL,
						"serratedlacz", false
						);
				SaveField("id_mg_slin_mata", NULL
						);
				SaveField("id_mg_slin_obram_gora", NULL,
						"id_mg_slin_obram_dol", NULL,
						"id_mg_slin_obram_lewa", NULL,
						"id_mg_slin_obram_prawa", NULL,
						"serratedobram", false
						);
				SaveField("id_mg_slin_blacha_boczna_lewa", NULL,
						"id_mg_slin_blacha_boczna_prawa", NULL,
						"bb_specjalne", false
						);
				SaveField("id_mg_slin_bortnica_gora", NULL,
						"id_mg_slin_bortnica_dol", NULL,
						"id_mg_slin_bortnica_lewa", NULL,
						"id_mg_slin_bortnica_prawa", NULL
						);
				SaveField("id_mg_slin_ppak_gora", NULL,
						"id_mg_slin_ppak_dol", NULL,
						"id_mg_slin_ppak_lewa", NULL,
						"id_mg_slin_ppak_prawa", NULL
						);
			}
			// Used for type RK. Lists only group KT items in warehouse 02.
			sel_rk = @"select sl.id as v, indek||' '||sl.nazwa as k
            		from mg_slin sl
            		join mg_magazyny m on m.id_mg_aslin  = sl.id_mg_aslin
            		join mg_grupy g on g.id = sl.id_mg_grupy
            		where id_mg_grupy in (Select id from mg_grupy where kods = 'KT') and magazyn = '02'
            		order by (Select kods from mg_grupy where id = id_mg_grupy) desc,sl.nazwa
            			";
			// Used for every other type. Lists groups PN, KT and ZT: PN items must be in a
			// warehouse starting 01 or 11, and KT or ZT items in warehouse 02.
			sel = @"  select sl.id as v, indek||' '||sl.nazwa as k
            		from mg_slin sl
            		join mg_magazyny m on m.id_mg_aslin  = sl.id_mg_aslin
            		join mg_grupy g on g.id = sl.id_mg_grupy
            		where id_mg_grupy in (Select id from mg_grupy where kods = 'PN' or kods = 'KT' or kods = 'ZT') and ( case when g.kods = 'PN' then magazyn ~ '^(01|11)' when g.kods ~ '^KT|ZT' then magazyn = '02' end)
            		order by (Select kods from mg_grupy where id = id_mg_grupy) desc, sl.nazwa 
            			";

			if (T[0] == "RK"){
				GridSetComboSelect("id_mg_slin_obram_gora", sel_rk);
				GridSetComboSelect("id_mg_slin_obram_dol", sel_rk);
				GridSetComboSelect("id_mg_slin_obram_lewa", sel_rk);
				GridSetComboSelect("id_mg_slin_obram_prawa", sel_rk);
			}else{
				GridSetComboSelect("id_mg_slin_obram_gora", sel);
				GridSetComboSelect("id_mg_slin_obram_dol", sel);
				GridSetComboSelect("id_mg_slin_obram_lewa", sel);
				GridSetComboSelect("id_mg_slin_obram_prawa", sel);
			}
			// Tolerances and versions are seeded only for new records, so editing an existing
			// record keeps its stored values.
			r = IsNewRecord();
			if (r){

				// Multiplies the type's tolerance parameter by 100; a parameter of 0.5, for
				// example, is saved as 50.
				SqlSetCommand(" SELECT 100*kraty.param_wart(null::bigint, null::bigint, 'TolerancjaL'::text, :_rodzaj::text, 'I'::text) ");
				SqlAddParameter("_rodzaj", T[0]);
				SqlOpenQuery();
				LToler = ReadSelect();

				SqlSetCommand(" SELECT 100*kraty.param_wart(null::bigint, null::bigint, 'TolerancjaB'::text, :_rodzaj::text, 'I'::text) ");
				SqlAddParameter("_rodzaj", T[0]);
				SqlOpenQuery();
				BToler = ReadSelect();

				if ((T[0] == "SW") || (T[0] == "SZ")){

					// Takes at most one LP item from warehouse 01 to fill the top ppak slot.
					SqlSetCommand(" select sl.id from mg_slin sl join mg_magazyny mg on mg.id_mg_aslin = sl.id_mg_aslin join mg_grupy gr on gr.kods='LP' where sl.indek ='LP' and magazyn ='01' order by magazyn limit 1 ");
					SqlOpenQuery();
					TListwa = ReadSelect();
					// Both branches set the same versions and tolerances; they differ only in
					// whether the top ppak slot gets the LP item or is cleared.
					if (IsSelect){
						SaveField("id_mg_slin_ppak_gora", TListwa[0],
						              "border_set_wersja", 3,
						              "l_toler", LToler[0],
						              "b_toler", BToler[0],
							"wyrob_kalkulacja_wersja", 2);
					}else{
						SaveField("id_mg_slin_ppak_gora",NULL,
						              "border_set_wersja", 3,
						              "l_toler", LToler[0],
						              "b_toler", BToler[0],
							"wyrob_kalkulacja_wersja", 2);
					}
				}else{

					// Types other than SW and SZ get border set version 1 and have the side plates
					// and top ppak cleared.
					SaveField("id_mg_slin_blacha_boczna_lewa", NULL,
						"id_mg_slin_blacha_boczna_prawa", NULL,
						"id_mg_slin_ppak_gora", NULL,
						"border_set_wersja", 1,
						"l_toler", LToler[0],
						"b_toler", BToler[0],
						"wyrob_kalkulacja_wersja", 1);
				}

				// Runs after the branch above, so KZ ends with calculation version 2 instead of 1.
				// SZ gets version 2 from both steps.
				if ((T[0] == "KZ") || (T[0] == "SZ"))
					SaveField("serratednosny", NULL,
						"id_mg_slin_laczacy", NULL,
						"serratedlacz", NULL,
						"wyrob_kalkulacja_wersja", 2,
						"l_toler", LToler[0],
						"b_toler", BToler[0]);
			}
		}
		
		
    }
}
