/*
 * Copies year-end tables from the current year and book into the next year and book. A01 looks up
 * the target, refuses when none exists or when its year is below rokM, and asks for confirmation.
 * On Yes it runs three database functions in a fixed order.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public partial class BKF05O : AlgorBase
    {
        // Algor koniec roku - przepisz tabele -----
        public void A01()
        {
            // The source pair is kept in _r and _ksi, which feed both the prompt and every copy
            // call.
            _r = rok;
            _ksi = ksiegi;
            // The row comparison returns the smallest (rok, ksiegi) pair after the current one,
            // e.g. from (2023,1) it picks (2023,2) before (2024,1).
            SqlSetCommand("SELECT rok,ksiegi FROM ksiegi WHERE (rok,ksiegi)>(:rok,:ksiegi) ORDER BY rok,ksiegi LIMIT 1 "
               , 0);
            SqlOpenQuery(0);
            RK = ReadSelect(0);
            if (!IsSelect)
            {
                ShowM("Brak ksiąg następnego roku!", "Komunikat", (byte)0, (byte)2);
                return;
            }

            kom = "Czy chcesz wykonać przepisanie tabel z roku obrotowego " + ToString(_r) + "(" + ToString(_ksi) + ") na rok obrotowy " + ToString(RK[0]) + "(" + ToString(RK[1]) + ") ?";
            rr = rokM;
            if (RK[0] < rr)
            {
                ShowM("Na archiwalny rok nie można przepisać!", "Komunikat", (byte)0, (byte)2);
                return;
            }

            k = ShowM(kom, "Komunikat", (byte)4, (byte)1);
            // The prompt uses button code 4, a Yes/No box, and 6 is the Yes result; any other
            // answer exits without copying.
            if (k == 6)
            {
                // The three calls reuse command slot 0, so each one sets its SQL and four
                // parameters again. No result is checked between them.
                SqlSetCommand(" SELECT iksys.ks_przepisz_analityki(:_rokf::smallint,:_ksiegif::smallint,:_rokt::smallint,:_ksiegit::smallint) ", 0);
                SqlAddParameter("_rokf", _r);
                SqlAddParameter("_ksiegif", _ksi);
                SqlAddParameter("_rokt", RK[0]);
                SqlAddParameter("_ksiegit", RK[1]);
                SqlOpenDml();
                SqlSetCommand(" SELECT iksys.ks_przepisz_plan_kont(:_rokf::smallint,:_ksiegif::smallint,:_rokt::smallint,:_ksiegit::smallint) ", 0);
                SqlAddParameter("_rokf", _r);
                SqlAddParameter("_ksiegif", _ksi);
                SqlAddParameter("_rokt", RK[0]);
                SqlAddParameter("_ksiegit", RK[1]);
                SqlOpenDml();
                SqlSetCommand(" SELECT iksys.ks_przepisz_slsd(:_rokf::smallint,:_ksiegif::smallint,:_rokt::smallint,:_ksiegit::smallint) ", 0);
                SqlAddParameter("_rokf", _r);
                SqlAddParameter("_ksiegif", _ksi);
                SqlAddParameter("_rokt", RK[0]);
                SqlAddParameter("_ksiegit", RK[1]);
                SqlOpenDml();

                ShowM("Przepisanie tabel na rok " + ToString(RK[0]) + " zakończone.", "Komunikat", (byte)0, (byte)0);
            }
        }// A01
    }// BKF05O
}
