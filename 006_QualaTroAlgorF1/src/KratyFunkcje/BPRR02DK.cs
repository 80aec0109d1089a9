/*
 * Copies the selected record within its parent order once the user confirms, giving the copy the
 * next free ordinal and fixed values for some columns, then refreshes the grid.
 */
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.KratyFunkcje {
    public class BPRR02DK : AlgorBase {
        public void A00() {
		T= ReadField("id", "id_kr_zlec", "nazwa");
		// An empty id means no row is selected, so nothing happens.
		if (!(IsEmpty(T[0]))) {
			k = ShowM("Czy chcesz skopiować dodatek " + ToString(T[2]) + " ?", "Kraty", 4, 1);
			// 6 matches DialogResult.Yes.
			if (k == 6) {
					// The next ordinal is the order's highest lporz plus one, or 1 when the order
					// has no rows yet, because coalesce turns a null max into 0.
					SqlSetCommand(" SELECT coalesce(max(lporz),0) + 1 FROM kraty.kr_zlec_dodatki WHERE id_kr_zlec = :idd ");
					SqlAddParameterT<long>("idd", (T[1]));
					SqlOpenQuery();
					TLporz = ReadSelect();
					
					// The two arrays pair column names with new values, so the copy gets the
					// computed ordinal and fixed values for these columns.
					s1 = @"
                          select replic.copy_record('kraty.kr_zlec_dodatki'::character varying, id, array['lporz','icolor','dlugosc','ilosc_szt','poz_kontrah_d','poz_fakturowana']::character varying[], array[:lporz::int,12,0,0,'''',false]::character varying[])
            			  from kraty.kr_zlec_dodatki
            			  where id = :idd
                          ";
					SqlSetCommand(s1);
					SqlAddParameter("lporz", (TLporz[0]));
					SqlAddParameterT<long>("idd", (T[0]));
					SqlOpenDml();
					// Reloads the grid so the new copy shows up.
					GridRefresh("PRR02D");
			}
		}
        }
    }
}
