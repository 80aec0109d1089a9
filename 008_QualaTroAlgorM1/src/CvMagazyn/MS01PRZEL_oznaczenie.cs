/*
 * Derives an integer przelicznik as the reciprocal of the oznaczenie field and stores it, leaving
 * przelicznik untouched when oznaczenie is empty or zero.
 */
namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MS01PRZEL_oznaczenie : AlgorBase
    {
        public void A03()
        {
            int przel = 0;
            T = ReadField("oznaczenie");
            if (!IsEmpty(T[0]))                                                                        //jeżeli jest oznaczenie
            {
                if (T[0] != 0) przel = (int)(1 / T[0]);                                                //obliczamy przelicznik
            }
            if (przel != 0) SaveField("przelicznik",przel);                                            //wstawiamy przelicznik do pola
            return;
        }
    }
}
