/*
 * Looks up the books pair that follows the current year and books number, and stops with a message
 * if there is none or if its year is below rokM. After the user confirms, it calls
 * ks_przepisz_analityki to copy analytics from the current pair to that next pair.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public partial class BKF05O : AlgorBase
    {
        public void A03()
        {
            _r = rok;
            _ksi = ksiegi;
            // The row comparison is lexicographic, so after (2023,1) the row (2023,2) comes before
            // (2024,1). LIMIT 1 keeps only the nearest following pair.
            SqlSetCommand(
                "SELECT rok,ksiegi FROM ksiegi WHERE " +
                "(rok,ksiegi)>(:rok,:ksiegi) ORDER BY rok,ksiegi LIMIT 1 ");
            SqlOpenQuery();
            RK = ReadSelect();
            if (!IsSelect)
            {
                ShowM("Brak ksiąg następnego roku!");
                return;
            }
            kom = "Czy chcesz wykonać przepisanie tabel z roku obrotowego "
                + ToString(_r) + "(" + ToString(_ksi)
                + ") na rok obrotowy " + ToString(RK[0]) +
                "(" + ToString(RK[1]) + ") ?";
            rr = rokM;
            if (RK[0] < rr)
            {
                ShowM("Na archiwalny rok nie można przepisać!");
                return;
            }
            k = ShowM(kom, "Komunikat", 4, 1);
            // The copy runs only when ShowM returns 6. Any other answer leaves the data unchanged.
            if (k == 6)
            {
                SqlSetCommand(" SELECT iksys.ks_przepisz_analityki" +
                    "(:_rokf::smallint,:_ksiegif::smallint,:_rokt::smallint,:_ksiegit::smallint); ");
                SqlAddParameter("_rokf", _r);
                SqlAddParameter("_ksiegif", _ksi);
                SqlAddParameter("_rokt", RK[0]);
                SqlAddParameter("_ksiegit", RK[1]);
                SqlOpenDml();
                ShowM("Analityki kontrahentów/pracowników zostały przepisane na rok " + ToString(RK[0]) + ".", "Komunikat", 0, 0);
            }
        }
    }
}
