using System.Windows.Forms;
namespace QualaTro.Algor.A1.CvSekretariat{
	public class SEZR01_d_dowodu : AlgorBase {
		
		/// <summary>
		/// For panels SEZR01 and SEKPFZ, four dates are recomputed by the database function
		/// faz_daty, one call per code W, T, S and V. Each result is written back only into a field
		/// that is filled and that Days finds zero days from the database's current date. Any other
		/// panel returns before a faz_daty query runs.
		/// </summary>
		public void A03 () {
			panel = PanelName();
			// DN indexes follow the argument order: 0 is the register id, 1 is d_wplywu, 3 is
			// term_p, 4 is d_sprzedazy and 5 is d_vat.
			DN = ReadField ("id_ks_rejestry","d_wplywu","d_dowodu","term_p","d_sprzedazy","d_vat","rok_kal","mc_kal");
			TKs = Tabl (0);
			TKs[0, 1] = 1;
			// Today's date comes from the database server rather than the client clock, so every
			// Days comparison below uses the server's date.
			SqlSetCommand(" SELECT now()::date ");
			SqlOpenQuery(0);
			DataNow = ReadSelect(0);
			if (panel == "SEZR01") {
				// The :SEZR01.field placeholders pass the panel's current values as text; the
				// SEKPFZ command differs only in its prefix.
				SqlSetCommand(" Select quadalio.faz_daty('W'::varchar,:id_rej,(':SEZR01.d_wplywu')::text,(':SEZR01.d_dowodu')::text,(':SEZR01.term_p')::text,(':SEZR01.d_sprzedazy')::text,(':SEZR01.d_vat')::text)");
			} else {
				if( panel == "SEKPFZ" ){
	                SqlSetCommand( " Select quadalio.faz_daty('W'::varchar,:id_rej,(':SEKPFZ.d_wplywu')::text,(':SEKPFZ.d_dowodu')::text,(':SEKPFZ.term_p')::text,(':SEKPFZ.d_sprzedazy')::text,(':SEKPFZ.d_vat')::text)" );
	            }else{
	                return;
	            }
			}
			// id_rej is bound after SqlSetCommand, so each of the four commands binds it again.
			SqlAddParameterT<long>( "id_rej", DN[0] );
			SqlOpenQuery(0);
			DWplywu = ReadSelect(0);
			// An empty d_wplywu is left untouched; a filled one is overwritten only when Days
			// returns 0, for example when it holds today's date.
			if (!IsEmpty(DN[1])) {
				sp = Days (DataNow[0], DN[1]);
				if (sp == 0) {
					SaveField("d_wplywu", DWplywu[0]);
				}
			}
			if (panel == "SEZR01") {
				SqlSetCommand(" Select quadalio.faz_daty('T'::varchar,:id_rej,(':SEZR01.d_wplywu')::text,(':SEZR01.d_dowodu')::text,(':SEZR01.term_p')::text,(':SEZR01.d_sprzedazy')::text,(':SEZR01.d_vat')::text)");
			} else {
				if( panel == "SEKPFZ" ){
                    SqlSetCommand( " Select quadalio.faz_daty('T'::varchar,:id_rej,(':SEKPFZ.d_wplywu')::text,(':SEKPFZ.d_dowodu')::text,(':SEKPFZ.term_p')::text,(':SEKPFZ.d_sprzedazy')::text,(':SEKPFZ.d_vat')::text)" );
                }else{
                    return;
                }
			}		
			SqlAddParameterT<long>( "id_rej", DN[0] );
			SqlOpenQuery(0);
			// DWplywu holds the latest query result, here the value for term_p, not d_wplywu.
			DWplywu = ReadSelect(0);
			if (!IsEmpty(DN[3])) {
				sp = Days (DataNow[0], DN[3]);
				if (sp == 0) {
					SaveField("term_p", DWplywu[0]);
				}
			}
			if (panel == "SEZR01") {
				SqlSetCommand(" Select quadalio.faz_daty('S'::varchar,:id_rej,(':SEZR01.d_wplywu')::text,(':SEZR01.d_dowodu')::text,(':SEZR01.term_p')::text,(':SEZR01.d_sprzedazy')::text,(':SEZR01.d_vat')::text)");
			} else {
				if( panel == "SEKPFZ" ){
                    SqlSetCommand( " Select quadalio.faz_daty('S'::varchar,:id_rej,(':SEKPFZ.d_wplywu')::text,(':SEKPFZ.d_dowodu')::text,(':SEKPFZ.term_p')::text,(':SEKPFZ.d_sprzedazy')::text,(':SEKPFZ.d_vat')::text)" );
                }else{
                    return;
                }
			}		
			SqlAddParameterT<long>( "id_rej", DN[0] );
			SqlOpenQuery(0);
			DWplywu = ReadSelect(0);
			if (!IsEmpty(DN[4])) {
				sp = Days (DataNow[0], DN[4]);
				if (sp == 0) {
					SaveField( "d_sprzedazy", DWplywu[0] );
				}
			}
			if (panel == "SEZR01") {
				SqlSetCommand(" Select quadalio.faz_daty('V'::varchar,:id_rej,(':SEZR01.d_wplywu')::text,(':SEZR01.d_dowodu')::text,(':SEZR01.term_p')::text,(':SEZR01.d_sprzedazy')::text,(':SEZR01.d_vat')::text)");
			} else {
				if( panel == "SEKPFZ" ){
                    SqlSetCommand( " Select quadalio.faz_daty('V'::varchar,:id_rej,(':SEKPFZ.d_wplywu')::text,(':SEKPFZ.d_dowodu')::text,(':SEKPFZ.term_p')::text,(':SEKPFZ.d_sprzedazy')::text,(':SEKPFZ.d_vat')::text)" );
                }else{
                    return;
                }
			}		
			SqlAddParameterT<long>( "id_rej", DN[0] );
			SqlOpenQuery(0);
			DWplywu = ReadSelect(0);
			// Checks d_vat with the same rule of filled and zero days, so the V result replaces
			// only a d_vat that Days finds zero days from today.
			if (!IsEmpty(DN[5])) {
				sp = Days (DataNow[0], DN[5]);
				if (sp == 0) {
					SaveField("d_vat", DWplywu[0]);
				}
			}
		}
		
	}
}
