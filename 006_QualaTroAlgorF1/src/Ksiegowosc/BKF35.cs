/*
 * Lets the user choose between blocking and unblocking documents for CIT in the month and year
 * held in mcKal and rokKal, then asks for confirmation. After confirmation it calls
 * modulf1.blokowanie_cit with a true or false flag and shows the first value returned.
 */
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKF35: AlgorBase
    {
        public void A00()
        {
            tabela = MyInputBox("ComboBox", "Wybierz", "", @" select 'B' as v, 'Blokowanie dokumentów' as k union select 'O' as v, 'Odblokowanie dokumentów' as k order by k ");
            if (tabela.ToString() != "Cancel")
            { 
                // Any choice other than "B", not only "O", goes to the unblocking branch.
                if (tabela.ToString() == "B")
                {
                     y = ShowM("Czy chcesz dokonać blokady dokumentów do CIT na miesiącu " + MiesiacRok(mcKal, rokKal)+ " ?", "Komunikat", 4, 1);
                     // Only a return of 6 from the confirmation runs the query; any other answer
                     // leaves the documents unchanged.
                     if (y == 6)
                     {
                        SqlSetCommand(" select modulf1.blokowanie_cit(:rokKal::smallint,:mcKal::smallint,true::boolean); ");
                        SqlOpenQuery();
                        TW = ReadSelect();
                        ShowM(TW[0],"Ksiegowość",0,0);
                     }
                }
                else
                {
                     y = ShowM("Czy chcesz odblokować  dokumenty do CIT na miesiącu " + MiesiacRok(mcKal, rokKal) + " ? ", "Komunikat", 4, 1);
                    if (y == 6)
                    {       
                        // Same call as the blocking branch, differing only in the false flag.
                        SqlSetCommand(" select modulf1.blokowanie_cit(:rokKal::smallint,:mcKal::smallint,false::boolean); ");
                        SqlOpenQuery();
                        TW = ReadSelect();
                        ShowM(TW[0], "Ksiegowość", 0, 0);
                    }
                }
            } 
        }
    }
}
