/*
 * After the Haslo2 check and a ShowM confirmation, calls modulf1.cofniecie for P1, then reads the
 * module's month and year back to show them.
 */
namespace QualaTro.Algor.P1.Place {
    public class BPF03 : QualaTro.Algor.AlgorBase {
        
        public void A00() {

            b = Haslo2();

            if (b)
            {
                k = ShowM("Czy wykonać powrót do poprzedniego miesiąca obliczeniowego ?", "Komunikat", 4, 1);

                // Only a ShowM result of 6 goes on; any other answer changes nothing.
                if (k == 6)
                {
                    SqlSetCommand(" SELECT modulf1.cofniecie('P1'::text,null::text) ",0);
                    SqlOpenDml();

                    SqlSetCommand(" SELECT mc_kal, rok_kal FROM iksys.moduly WHERE modul = 'P1' ",0);
                    SqlOpenQuery(0);
                    // Index 0 holds mc_kal and index 1 rok_kal, the order MiesiacRok takes.
                    TRok = (object[])ReadSelect(0);

                    st = MiesiacRok(TRok[0],TRok[1]);

                    ShowM ( "Bieżącym miesiącem jest " + st,"Płace",0,0);

                    CloseForm();
                }
            }
        }
	}
}
