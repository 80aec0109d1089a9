/*
 * Locks or unlocks documents for VAT for the calendar month and year held in mcKal and rokKal. The
 * user picks a mode from a combo box, confirms in a yes/no dialog, and the database function
 * modulf1.blokowanie_vat runs with a boolean flag. Its first returned value is then shown.
 */
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.F1
{
    namespace Ksiegowosc {
        public class BKF34:AlgorBase
        {
            public void A00() {
                tabela = MyInputBox("ComboBox","Wybierz","", " select 'B' as v, 'Blokowanie dokumentów' as k union select 'O' as v, 'Odblokowanie dokumentów' as k order by k ");
                if (tabela.ToString()!="Cancel") {
                    // Any non-Cancel value other than "B", including "O", goes to the unlock
                    // branch.
                    if ((tabela.ToString()=="B")) {
                        y=ShowM("Czy chcesz dokonać blokady dokumentów do VAT z miesiąca " + MiesiacRok((int)mcKal,(int)rokKal) + " ?","Komunikat", 4, 1);
                        // 6 equals DialogResult.Yes; any other answer skips the database call.
                        if (y == 6) {
                            // rokKal and mcKal are bound as smallint parameters, and true requests
                            // locking.
                            SqlSetCommand(" select modulf1.blokowanie_vat(:rokKal::smallint,:mcKal::smallint,true::boolean); ");
                            SqlOpenQuery(0);
                            TW=ReadSelect(0);
                            // Only the first value read from the result is displayed.
                            ShowM(TW[0],"Ksiegowość",0,0);
                        }
                    }
                    else {
                        y=ShowM("Czy chcesz odblokować  dokumenty do VAT z miesiąca " + MiesiacRok((int)mcKal,(int)rokKal) + " ? ", "Komunikat", 4, 1);
                        if (y == 6) {
                            // The same call with false unlocks the month.
                            SqlSetCommand(" select modulf1.blokowanie_vat(:rokKal::smallint,:mcKal::smallint,false::boolean); ");
                            SqlOpenQuery(0);
                            TW=ReadSelect(0);
                            ShowM(TW[0],"Ksiegowość",0,0);
                        }
                    }
                }
            }
        }
    }
}
