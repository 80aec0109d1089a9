/*
 * Reloads the KA20 grid's data whenever A00 is triggered.
 */
namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKA20REFRESH : AlgorBase
    {

        public void A00()//odświerzenie danych grida
        {
            GridRefresh("KA20");
        }

    }
}
