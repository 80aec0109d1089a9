
/*
 * Sums hour records for the calendar year and month in the database.
 */
namespace QualaTro.Algor.M1.ZallelorFunkcje
{
    public class PKPREJ8SUMA : AlgorBase
    {
        public void A00() // Sumowanie kartotek godzin
        {
            SqlSetCommand("SELECT zallelor_karta_godz_sum(:rokKal::smallint, :mcKal::smallint)");
            SqlOpenDml();
            // Refreshing makes the rows changed by the database call visible.
            GridRefresh("PKPREJ8");
            ShowM("Sumowanie kartotek wykonane.");
        }
    }
}
