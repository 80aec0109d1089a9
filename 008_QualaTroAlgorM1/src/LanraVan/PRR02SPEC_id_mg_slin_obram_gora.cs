/*
 * When the record is new, the value read from field id_mg_slin_obram_gora is copied into fields
 * id_mg_slin_obram_dol, id_mg_slin_obram_lewa and id_mg_slin_obram_prawa, but only if it is not
 * empty. A03 does all of this, using r and T, which AlgorBase provides, to hold the new-record
 * flag and the read result. For a record that is not new, or an empty value, no field is written.
 */
using QualaTro.Algor;
#line 4 "LanraVan/PRR02SPEC_id_mg_slin_obram_gora.prg"
#line 5 "LanraVan/PRR02SPEC_id_mg_slin_obram_gora.prg"
#line 6 "LanraVan/PRR02SPEC_id_mg_slin_obram_gora.prg"
using System.Windows.Forms;
#line 7 "LanraVan/PRR02SPEC_id_mg_slin_obram_gora.prg"
#line 8 "LanraVan/PRR02SPEC_id_mg_slin_obram_gora.prg"
#line 9 "LanraVan/PRR02SPEC_id_mg_slin_obram_gora.prg"
#line 10 "LanraVan/PRR02SPEC_id_mg_slin_obram_gora.prg"
using System.Data.SqlClient;
#line 11 "LanraVan/PRR02SPEC_id_mg_slin_obram_gora.prg"
#line 12 "LanraVan/PRR02SPEC_id_mg_slin_obram_gora.prg"
#line 13 "LanraVan/PRR02SPEC_id_mg_slin_obram_gora.prg"

#pragma warning disable 1591

namespace QualaTro.Algor.M1.LanraVan {
	public class PRR02SPEC_id_mg_slin_obram_gora : AlgorBase {
		
		public void A03() {
			#line 12 "LanraVan/PRR02SPEC_id_mg_slin_obram_gora.prg"
			// r is reassigned on each call, so the branch depends only on the current record.
			r = IsNewRecord();
			#line hidden
			#line 13 "LanraVan/PRR02SPEC_id_mg_slin_obram_gora.prg"
			if ( r ) {
				#line hidden
				#line 14 "LanraVan/PRR02SPEC_id_mg_slin_obram_gora.prg"
				T = ReadField("id_mg_slin_obram_gora");
				#line hidden
				#line 15 "LanraVan/PRR02SPEC_id_mg_slin_obram_gora.prg"
				// Only element 0 of T is checked and copied, and an empty value leaves the three
				// target fields as they were.
				if ( (!IsEmpty(T[0]))) {
					#line hidden
					#line 16 "LanraVan/PRR02SPEC_id_mg_slin_obram_gora.prg"
					SaveField("id_mg_slin_obram_dol", T[0]);
					#line hidden
					#line 17 "LanraVan/PRR02SPEC_id_mg_slin_obram_gora.prg"
					SaveField("id_mg_slin_obram_lewa", T[0]);
					#line hidden
					#line 18 "LanraVan/PRR02SPEC_id_mg_slin_obram_gora.prg"
					SaveField("id_mg_slin_obram_prawa", T[0]);
					#line hidden
				}
				#line hidden
			}
			#line hidden
		}
		
#pragma warning restore 1591

		#region Generated Constructor

#pragma warning disable 1591
		public PRR02SPEC_id_mg_slin_obram_gora() : 
				base() {
		}
#pragma warning restore 1591

		#endregion
	}
}
