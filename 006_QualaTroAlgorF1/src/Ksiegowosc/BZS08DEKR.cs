/*
 * Posts the selected grid row through the database function umowa_ksieguj for the period in rok
 * and mc, after a Yes/No confirmation. A00 and A01 differ only in the kind passed as _rodz, "U" or
 * "A", and in their message texts. Each one reads id and id_ks_velsavik, and shows any non-empty
 * first value the function returns.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Ksiegowosc {
    public class BZS08DEKR : AlgorBase {

		public void A00() {
			r=rok; m=mc;
			// T[0] holds id and T[1] holds id_ks_velsavik, in the order the names are passed.
			T=ReadField("id","id_ks_velsavik");
			// An empty id_ks_velsavik means the row has no posting document yet; otherwise posting is
			// refused.
			if (IsEmpty(T[1])) {
				y=ShowM("Czy zaksięgować umowę do "+ToString(r)+","+ToString(m)+"?","Księgowość",(int)MessageBoxButtons.YesNo,1);
				if (y==(int)DialogResult.Yes) {
					SqlSetCommand("SELECT umowa_ksieguj(:_id::bigint,:_rok::smallint,:_mc::smallint,:_rodz::text)");
					SqlAddParameterT<long>("_id",T[0]);
					SqlAddParameterT<short>("_rok",r);
					SqlAddParameterT<short>("_mc",m);
					SqlAddParameterT<string>("_rodz","U");
					SqlOpenQuery();
					KOM=ReadSelect();
					// Only the first returned column is treated as a message; an empty string
					// shows nothing.
					if (KOM[0]!="") ShowM(KOM[0],"Komunikat");
					// Refreshing shows the new id_ks_velsavik, so a second click hits the
					// already-posted notice.
					GridRefresh("ZS08");
				}
			} else ShowM("Umowa była już zaksięgowana!","Księgowość");
		}

		public void A01() {
			r=rok; m=mc;
			T=ReadField("id","id_ks_velsavik");
			if (IsEmpty(T[1])) {
				y=ShowM("Czy zaksięgować aneks do "+ToString(r)+","+ToString(m)+"?","Księgowość",(int)MessageBoxButtons.YesNo,1);
				if (y==(int)DialogResult.Yes) {
					SqlSetCommand("SELECT umowa_ksieguj(:_id::bigint,:_rok::smallint,:_mc::smallint,:_rodz::text)");
					SqlAddParameterT<long>("_id",T[0]);
					SqlAddParameterT<short>("_rok",r);
					SqlAddParameterT<short>("_mc",m);
					// Same steps as A00, only this kind value differs.
					SqlAddParameterT<string>("_rodz","A");
					SqlOpenQuery();
					KOM=ReadSelect();
					if (KOM[0]!="") ShowM(KOM[0],"Komunikat");
					GridRefresh("ZS08");
				}
			} else ShowM("Aneks był już zaksięgowany!","Księgowość");
		}
		
	}
}
