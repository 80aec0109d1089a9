using QualaTro.Algor.Utils;

namespace QualaTro.Algor.M1.NorvoMex
{
    //////////////////////////////////
    /// <summary>
    /// Raport V1
    /// </summary>
    //////////////////////////////////
    public class MR02SB : AlgorBase
    {

        // ZESTAWIENIE FUNKCJI WYZWALAJĄCYCH:
        //   numer    baza 0            1     2             3           5       6
        //  1A11   MR02SA
        public void A01()
        {
            GridRefresh("MR02SB");				// Odświeżenie danych w gridzie
        }

        public void A11()
        {
            // The status is read from the current row itself rather than from the master document.
            T = (object[])ReadField(new string[] { "status" });							// Status dokumentu
            if (T[0])															// Gdy blokada niezerowa
            {
                ShowM("Kasowanie niemożliwe - Dokument zablokowany", "Komunikat", 0, 2);
                // Setting result to false makes the deletion be rejected.
                result = false;
            }
        }
    }
}
