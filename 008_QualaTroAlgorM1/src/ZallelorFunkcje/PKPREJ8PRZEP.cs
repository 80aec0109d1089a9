
/*
 * Copies road cards into personal hour records for the calendar year and month.
 */
namespace QualaTro.Algor.M1.ZallelorFunkcje
{
    public class PKPREJ8PRZEP : AlgorBase
    {
        public void A00() // Przepisanie do kartoteki godzin
        {
            SqlSetCommand("SELECT zallelor_karta_godz(:rokKal::smallint, :mcKal::smallint)");
            SqlOpenDml();
            // Refreshing makes the rows changed by the database call visible.
            GridRefresh("PKPREJ8");
            ShowM("Przepisanie kart drogowych do kartotek personalnych wykonane.");
        }
    }
}
