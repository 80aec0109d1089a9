/*
 * Reads a weight from the scale on COM1 and stores it as the quantity of the current record. With
 * no records nothing happens. Overwriting a positive quantity or accepting a zero reading each
 * needs confirmation, and the three negative error codes show a message and stop. In edit mode the
 * value goes into the field; otherwise the database row is updated by id and the PRO16M grid is
 * refreshed at it.
 */
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO16MW : AlgorBase
    {
        /// <summary>
        /// odczyt wagi i zapisanie wartosci w ilo¶ci
        /// </summary>
        public void A00()
        {
            il = RecCount();
            if (il > 0)
            {
                T = ReadField(new[] { "id", "ilosc" });
                // An empty or non-positive quantity is overwritten without asking.
                if (!IsEmpty(T[1]) && ToDecimal(T[1]) > ToDecimal(0))
                {
                    k = ShowM("Czy chcesz zmienić odczyt wagi dla danej pozycji ?", "Produkcja", 4, 1);
                    if (k != 6)
                        return;
                }
                s = ReadWeight("COM1");
                if (s == ToDecimal(0))
                {
                    k = ShowM("Odczyt wagi zerowy - kontynuować ?", "Produkcja", 4, 1);
                    if (k != 6)
                        return;
                }
                // These negative codes are never zero, so they skip the zero-reading prompt and
                // are caught here instead.
                if (s == (-1001))
                {
                    ShowM("Waga nie podpięta na właściwym porcie COM",
                          "Produkcja", 0, 2);
                    return;
                }
                if (s == (-1002))
                {
                    ShowM("Błędny odczyt z wagi",
                          "Produkcja", 0, 2);
                    return;
                }
                if (s == (-1003))
                {
                    ShowM("Błąd wagi - skontaktuj się z serwisem",
                          "Produkcja", 0, 2);
                    return;
                }
                isEdit = IsEdit();
                if (isEdit == true) {
                    SaveField("ilosc", s);
                } else {
                    // The row is written directly by its id from the first field read, so the grid
                    // must be refreshed to show the new quantity.
                    SqlSetCommand(" UPDATE mg_zam_obce_poz SET ilosc = :_s WHERE id = :_id ", 0);
                    SqlAddParameter("_id", T[0]);
                    SqlAddParameter("_s", s);
                    SqlOpenDml();
                    GridRefresh("PRO16M", T[0]);
                }
            }
        }
    }
}
