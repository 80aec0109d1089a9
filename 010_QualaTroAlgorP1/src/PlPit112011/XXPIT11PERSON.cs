/*
 * Shows a Polish-language message box titled "Płace" saying that persons are added to PIT-11
 * declarations by running a report with its database-save option set.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.PlPit112011
{
    public class XXPIT11PERSON : AlgorBase
    {
        public void A00()
        {

            text = "Dopisywanie osób do deklaracji PIT-11 wykonuje się za pomocą \n ";
            text += "raportu Pit 11 z grupy 'Wydruki Pit' wybierając na nim właściwy okres, \n";
            text += "grupowanie po peselu oraz zaznaczając parametr Zrobić zapis do bazy";
            
            ShowM(text, "Płace", 0, 0);
        }


    }
}
