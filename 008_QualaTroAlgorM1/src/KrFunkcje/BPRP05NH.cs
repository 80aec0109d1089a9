/*
 * Shows help for the order filters: the number range, the order year, and that leaving the year
 * unset covers the whole order history.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.KrFunkcje
{
    public class BPRP05NH : AlgorBase
    {
        public void A00()
        {
            komunikat = "W polach 'Nr zlec. od' i 'do' należy podać zakres numerów\n" +
                "w zakresie, których chcemy analizować zlecenia.\n" +
                "W polu 'Rok zlec.' należy wybrać rok w obrębie,\n" +
                "którego bedą analizowane zlecenia.\n" +
                "W przypadku nie wybrania roku bedą analizowane zlecenia w obrębie całej historii zleceń.";
            // The message is built in a field first, and then shown under the title "Kraty".
            ShowM(komunikat,"Kraty",0,0);
        }
    }
}
