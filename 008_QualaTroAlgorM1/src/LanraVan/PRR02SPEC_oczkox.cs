/*
 * For a new record, A03 reads field oczkox with ReadField2 and, if its first element equals 21,
 * stores 3 in war_il_nosne through SaveField. In any other case it writes nothing.
 */
using QualaTro.Algor;
#line 4 "LanraVan/PRR02SPEC_oczkox.prg"
#line 5 "LanraVan/PRR02SPEC_oczkox.prg"
#line 6 "LanraVan/PRR02SPEC_oczkox.prg"
using System.Windows.Forms;
#line 7 "LanraVan/PRR02SPEC_oczkox.prg"
#line 8 "LanraVan/PRR02SPEC_oczkox.prg"
#line 9 "LanraVan/PRR02SPEC_oczkox.prg"
#line 10 "LanraVan/PRR02SPEC_oczkox.prg"
using System.Data.SqlClient;
#line 11 "LanraVan/PRR02SPEC_oczkox.prg"
#line 12 "LanraVan/PRR02SPEC_oczkox.prg"
#line 13 "LanraVan/PRR02SPEC_oczkox.prg"

#pragma warning disable 1591

namespace QualaTro.Algor.M1.LanraVan {
	public class PRR02SPEC_oczkox : AlgorBase {
		
		public void A03() {
			#line 7 "LanraVan/PRR02SPEC_oczkox.prg"
			r = IsNewRecord();
			#line hidden
			#line 8 "LanraVan/PRR02SPEC_oczkox.prg"
			if ( r ) {
				#line hidden
				#line 9 "LanraVan/PRR02SPEC_oczkox.prg"
				T = ReadField2("oczkox");
				#line hidden
				#line 10 "LanraVan/PRR02SPEC_oczkox.prg"
				// Only the exact value 21 triggers the write: for example, 20 or 22 leave
				// war_il_nosne untouched, as does a record that is not new.
				if ( (T[0] == 21) ) {
					#line hidden
					#line 11 "LanraVan/PRR02SPEC_oczkox.prg"
					SaveField("war_il_nosne", 3);
					#line hidden
				}
				#line hidden
			}
			#line hidden
		}
		
#pragma warning restore 1591

		#region Generated Constructor

#pragma warning disable 1591
		public PRR02SPEC_oczkox() : 
				base() {
		}
#pragma warning restore 1591

		#endregion
	}
}
