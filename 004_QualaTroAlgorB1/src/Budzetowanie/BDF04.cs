/*
 * After a confirmation that returns 6, runs budzet.wpx_wykon_z_oddzialu for the calendar year and
 * month, passed as shorts, then reports completion.
 */
namespace QualaTro.Algor.B1.Budzetowanie {
    public class BDF04 : AlgorBase {
        public void A00() {
			k=ShowM("Czy chcesz dopisać wykonanie z oddziałów ?",
			   "Komunikat",4,1);
			if(k==6) {
			  SqlSetCommand(" select budzet.wpx_wykon_z_oddzialu(:r::int2, :m::int2)");
			  SqlAddParameterT<short>("r",rokKal);
			  SqlAddParameterT<short>("m",mcKal);
			  SqlOpenDml();
			  ShowM("Dopisywanie zakończone","Komunikat",0,0);
			}
		
        }
    }
}
