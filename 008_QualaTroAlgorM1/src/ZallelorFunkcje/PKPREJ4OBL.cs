
/*
 * Asks the database for the sale value of the selected grid rows and shows it in a message.
 */
namespace QualaTro.Algor.M1.ZallelorFunkcje
{
    public class PKPREJ4OBL : AlgorBase
    {
        public void A00() //Obliczenia zaznaczonych rekordów
        {
            il = RecCount();
            st = GridSelRow();
            // An empty grid shows nothing at all; records without a selection get a notice
            // instead.
            if (il > 0)
            {
                if (!IsEmpty(st))
                {
                    SqlSetCommand(" SELECT mg.zallelor_wagony_sprzedaz_zaznaczonych(:idd)");
                    SqlAddParameter("idd", st);
                    SqlOpenQuery(0);
                    Ts = (object[])ReadSelect(0);
                    ShowM("Wartość sprzedaży zaznaczonych raportów " + Ts[0] + " zł.");
                }
                else ShowM ("Nie zaznaczono rekordów.");
            }
        }
    }
}
