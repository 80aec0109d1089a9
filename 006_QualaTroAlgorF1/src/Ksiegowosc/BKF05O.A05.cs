/*
 * Copies the year-closing table from the current fiscal year and ledger set to the next pair found
 * in ksiegi, after checking that the target exists, is not before rokM, and that the user
 * confirms.
 */
namespace QualaTro.Algor.F1.Ksiegowosc
{
    public partial class BKF05O : AlgorBase
    {
        public void A05()
        {
            _r = rok; _ksi = ksiegi;
            // Row comparison with ORDER BY and LIMIT 1 picks the next pair, e.g. (2023,1) gives
            // (2023,2) before (2024,1).
            SqlSetCommand("SELECT rok,ksiegi FROM ksiegi WHERE (rok,ksiegi)>(:rok,:ksiegi) ORDER BY rok,ksiegi LIMIT 1 ");
            SqlOpenQuery();
            RK = (object[])ReadSelect();
            if (!IsSelect)
            {
                ShowM("Brak ksiąg następnego roku!", "Komunikat", 0, 2);
                return;
            }
            kom = "Czy chcesz wykonać przepisanie tabeli zamknięcie roku z roku obrotowego " + ToString(_r) + " (" + ToString(_ksi) + ") na rok obrotowy " + ToString(RK[0]) + "(" + ToString(RK[1]) + ") ?";
            rr = rokM;
            // RK[0] is the target year.
            if (RK[0] < rr)
            {
                ShowM("Na archiwalny rok nie można przepisać!", "Komunikat", 0, 2);
                return;
            }
            k = ShowM(kom, "Komunikat", 4, 1);
            if (k == 6)
            {
                // Only the source pair is passed; RK is used just in messages.
                SqlSetCommand("SELECT modulf1.przepisz_koszt_zamkn_rok(:_rok::int2,:_ksiegi::int2) ");
                SqlAddParameter("_rok", _r);
                SqlAddParameter("_ksiegi", _ksi);
                SqlOpenDml();
                ShowM("Tabela zamknięcie roku została przepisana na " + ToString(RK[0]) + "." , "Komunikat" ,0,0);
            }            
        }
    }
}
