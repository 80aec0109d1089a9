using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKF33 : AlgorBase
    {
        public void A00()
        {

            // W CELU POSOBIENIA INFORAMCJ PRACA Z BAZA 
            SqlSetCommand(" SELECT parametr " +
                            "FROM firma_slownik f " +
                            "LEFT JOIN firma_slownik_poz p ON p.id_firma_slownik=f.id " +
                            "WHERE f.kods='KRATYBLOKM'");
            SqlOpenQuery(0);
            TData = (object[])ReadSelect(0);
            kom = "Aktualnie brak blokady";
            // The default message stays when no row comes back or the parameter is empty.
            if (IsSelect == true)
            {

                if (!(IsEmpty(TData[0])))
                {
                    kom = "Blokada ustawiona jest do miesiąca " + ToString(TData[0]);
                }
            }

            //dodałm komentaż potem pytanie czy chcesz zablokować, i jeżeli wybierze tak
            // znowu plik przejdzie do funkcji blokmc, żeby zapisać zmiany

            //M: Tworzenie buttonów które mają wykonać dialoga
            y = ShowM(kom + "\nCzy chcesz dokonać blokady na miesiącu " + MiesiacRok(mcKal, rokKal) + " ?", "Komunikat", 4, 1);
            // The value 6 is the Yes answer; answering No to locking leads on to the unlock
            // question.
            if (y == 6)
            {
                // Locks up to the calendar month: the 'B' action passes rokKal and mcKal as int2,
                // bound by name from the :rokKal and :mcKal parameters.
                SqlSetCommand(" SELECT kraty.blokmc('B'::text,:rokKal::int2,:mcKal::int2); ");
                SqlOpenQuery(0);
                TW = (object[])ReadSelect(0);
                ShowM(TW[0], "Ksiegowość", 0, 0);
            }
            else
            {
                //pytanie 
                y = ShowM(kom + "\n Czy chcesz odblokować  miesiąc ?", "Komunikat", 4, 1);
                if (y == 6)
                {
                    // The 'U' action passes null year and month, so it removes the lock rather
                    // than moving it to another month.
                    SqlSetCommand(" SELECT kraty.blokmc('U'::text,null::int2,null::int2); ");
                    SqlOpenQuery(0);
                    TW = (object[])ReadSelect(0);
                    ShowM(TW[0], "Ksiegowość", 0, 0);
                }
            }
        }
    }
}
