/*
 * Asks the user to confirm renumbering from the current month and year and for a starting number,
 * then passes year, month and that number to the database function modulf1.ksiega_renum. It shows
 * the first value of the result and refreshes the KR10 grid.
 */
using System.Windows.Forms;
using System.Drawing.Design;
using Microsoft.CSharp;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKR10REN : AlgorBase
    {
        public void A00()
        {
            y=ShowM("Czy wykonać renumeracje zaczynając od miesiąca "+MiesiacRok(mc, rok)+" ?","Komunikat",4,1);
            // Work continues only when ShowM returns 6.
            if (y == 6)
            {
                r = rok;
                m = mc;
                _nr = 0;
                _nr = MyInputBox("Currency", "Podaj początkowe lp", "",  "");
                // A "Cancel" reply or empty input ends without calling the database.
                if (!(_nr == "Cancel" || IsEmpty(_nr)))
                {
                    // The int2 and int casts match the short, short and int parameters bound
                    // below.
                    SqlSetCommand(" SELECT modulf1.ksiega_renum(:r::int2,:m::int2,:lp::int) ",false);
                    SqlAddParameterT<short>("r", r);
                    SqlAddParameterT<short>("m", m);
                    SqlAddParameterT<int>("lp", ToInt(_nr));
                    this.SqlOpenQuery();

                    // Only the first returned value is shown to the user.
                    TW = (object[])ReadSelect(0);
                    ShowM(TW[0], "Ksiegowość", 0, 0);
                    GridRefresh("KR10");
                }
            }
        }
    }
}
