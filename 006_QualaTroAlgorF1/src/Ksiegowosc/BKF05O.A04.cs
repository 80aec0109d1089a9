
/*
 * Finds the next book pair (rok, ksiegi) after the current one. It refuses if that year is earlier
 * than rokM, asks the user to confirm, and only on reply 6 calls iksys.ks_przepisz_slsd to copy
 * the tables from the current pair to that next pair.
 */
namespace QualaTro.Algor.F1.Ksiegowosc
{
    public partial class BKF05O : AlgorBase
    {
        public void A04()
        {
            _r = rok;
            _ksi = ksiegi;
            // The row comparison orders by rok, then ksiegi. So from (2023,2), a pair (2023,3) is
            // chosen before (2024,1).
            SqlSetCommand(@"SELECT rok,ksiegi FROM ksiegi WHERE (rok,ksiegi)>(:rok,:ksiegi) ORDER BY rok,ksiegi LIMIT 1 ");
            SqlOpenQuery();
            RK = (object[])ReadSelect();
            if (!IsSelect)
                ShowM(@"Brak ksiąg następnego roku!");
            else
            {
                kom = @"Czy chcesz wykonać przepisanie tabel z roku obrotowego " + ToString(_r) + " (" + ToString(_ksi) + ") na rok obrotowy " + ToString(RK[0]) + "(" + ToString(RK[1]) + ") ?";
                rr = rokM;
                // An earlier target year is rejected before any prompt is shown.
                if (RK[0] < rr)
                {
                    ShowM(@"Na archiwalny rok nie można przepisać!");
                    return;
                }
                k = ShowM(kom, @"Komunikat", 4, 1);
                // Any reply other than 6 leaves the data unchanged.
                if (k == 6)
                {
                    SqlSetCommand(@" SELECT iksys.ks_przepisz_slsd(:_rokf::smallint,:_ksiegif::smallint,:_rokt::smallint,:_ksiegit::smallint); ");
                    SqlAddParameter("_rokf", _r);
                    SqlAddParameter("_ksiegif", _ksi);
                    SqlAddParameter("_rokt", RK[0]);
                    SqlAddParameter("_ksiegit", RK[1]);
                    SqlOpenDml();
                    ShowM(@"Symbole dowodów zostały przepisane na rok " + ToString(RK[0]) + ".", @"Komunikat", 0, 0);
                }
            }
        }
    }
}
