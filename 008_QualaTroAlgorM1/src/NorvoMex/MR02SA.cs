using QualaTro.Algor.Utils;

namespace QualaTro.Algor.M1.NorvoMex
{
    //////////////////////////////////	
    /// <summary>
    /// Pozycje kosztorysu
    /// </summary>
    //////////////////////////////////
    public class MR02SA : AlgorBase
    {
        public void A01()
        {
            GridRefresh("MR02SA");				// Odświeżenie danych w gridzie
        }

        // ZESTAWIENIE FUNKCJI WYZWALAJĄCYCH:
        //  numer      baza 0-insert 1-wybór 2-after  NAZWISKO
        //  1A11     MR02SA           1     
        //  2A06     MR02SA 0
        //  3A01 M1/MR02SA/MR02SZ 0 1 2 

        public void A06()
        {
            // The lock is read from the master document, so every line under a locked document is
            // protected.
            T = (object[])ReadFieldMaster(new string[] { "status" });
            if (T[0])															// Gdy blokada niezerowa
            {
                ShowM("Poprawa niemożliwa w zablokowanym dokumencie", "Komunikat", 0, 2);
                // Setting result to false makes the edit be rejected.
                result = false;
            }
        }

        public void A11()
        {
            T = (object[])ReadFieldMaster(new string[] { "status" });							// Status dokumentu
            if (T[0])															// Gdy blokada niezerowa
            {
                ShowM("Kasowanie niemożliwe w zablokowanym dokumencie", "Komunikat", 0, 2);
                // Setting result to false makes the deletion be rejected.
                result = false;
            }
        }
    }
}
