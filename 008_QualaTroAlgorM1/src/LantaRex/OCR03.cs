
namespace QualaTro.Algor.M1.LantaRex
{
    public class OCR03 : AlgorBase
    {
        public void A00()
        {//dołączona dla ATD ( wymagane jest dla algorytmów które mogą wyzwalać nowe bloki nie mające typu 'Skocz')

        }
        public void A04()
        {
            //blok wywoływany z menu okiennego zawierającego rejestr Traw
        }
        public void A06()
        {//blok wywoływany z menu kontekstowego w oknie zawierającym rejestr Traw
        }
        public void A09()
        {
        }
        public void A11()
        {
            /*  Analiza usuwanych pozycji w tabeli traw
             *  */
            GR = ReadField("data_start");
            // The confirmation appears only when data_start is filled. A beam that has not started
            // is deleted without asking.
            if (!IsEmpty(GR[0]))
            {// Komunikat o usuwaniu zaczetej traw
                k = ShowM("Trawersa ma już wprowadzony 'Start podwieszania'\nCzy na pewno chcesz skasować rekord ?", "Komunikat", 4, 2);
                // Any answer other than 6 cancels the delete by setting result to false.
                if (k != 6)
                {
                    result = false;
                    return;
                }
            }
        }
    }
}
