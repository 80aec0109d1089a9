/*
 * Calls a database verification function for the rokKal and mcKal parameters and reports its first
 * returned value to the user.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Place
{
    public class BPN01W : AlgorBase
    {
        public void A00()
        {
            SqlSetCommand("select place.zus_kwota_weryfikacja(:rokKal::int2, :mcKal::int2)");
            SqlOpenQuery();
            B = ReadSelect();
            // A non-empty first value goes to ShowS as its last argument; an empty one shows the
            // no-errors message instead.
            if (!IsEmpty(B[0]))
                ShowS("Naciśnij szczegóły aby zobaczyć komunikat", "Info", 0, B[0]);
            else
                ShowM("Nie znaleziono błędów", "Komunikat");

        }

    }
}
