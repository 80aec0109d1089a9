/*
 * Asks the user to confirm, and only if the dialog returns 6 runs the database function budzet.bo
 * for rok, mc and ksiegi while showing progress.
 */
namespace QualaTro.Algor.B1.Budzetowanie {
    public class BDA04 : AlgorBase {
        public void A00() {
			k=ShowM("Czy wykonać bilans na rok "+ToString(rok)+" ?","Komunikat",4,2);
			if(k==6) {
			  ProgressStart();
			  // The int2 casts need each value to fit a 16-bit integer.
			  SqlSetCommand(" SELECT budzet.bo(:_rok::int2,:_mc::int2,:_ksiegi::int2) ");
	      SqlAddParameter("_rok", rok );
	      SqlAddParameter("_mc", mc );
	      SqlAddParameter("_ksiegi", ksiegi );
			  SqlOpenDml();
              ProgressStop();
              ShowM("Bilans zakończony.","Komunikat",0);
			}
        }
    }
}
