/*
 * Shows the user a fixed message, built from three concatenated parts, explaining how persons are
 * added to the PIT-11 declaration.
 */
using System.Data.SqlClient;

namespace QualaTro.Algor.P1.PlPit112010
{
    public class PIT11PERSON : AlgorBase
{
    public void A00()
    {
           text = "Dopisywanie osób do deklaracji PIT-11 wykonuje się za pomocą \n ";
            text+= "raportu Pit 11 z grupy 'Wydruki Pit' wybierając na nim właściwy okres, \n";
            text+= "grupowanie po peselu oraz zaznaczając parametr Zrobić zapis do bazy";
            ShowM(text, "Płace", 0, 0);
    }

    }
}
