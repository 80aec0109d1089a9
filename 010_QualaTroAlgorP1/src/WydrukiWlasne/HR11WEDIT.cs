/*
 * Reads the current id field and, when it is not empty, looks up that printout's stored path in
 * ka_wydruki and opens the file at that path in Word.
 */
namespace QualaTro.Algor.P1.WydrukiWlasne
{
    public class HR11WEDIT : AlgorBase
    {
        public void A00()
        {
            // Inicjalizacja parametrów
            T = (object[])ReadField(new string[] { "id" });
            Show("aaaa", T[0]);

            // Sprawdzamy, czy pierwszy element tablicy ma niepustą wartość
            if (!IsEmpty(T[0]))
            {
                SqlSetCommand("select sciezka from ka_wydruki where id=:_id ", 0);
                // Binds T[0] to :_id as a parameter, so the id is not spliced into the SQL text.
                SqlAddParameter("_id", T[0]);
                SqlOpenQuery(0);
                Sciezka = (object[])ReadSelect(0);
                sciezka = ToString(Sciezka[0]);
                Show(sciezka);
                WordOpen(sciezka);
            }
        }
    }
}
