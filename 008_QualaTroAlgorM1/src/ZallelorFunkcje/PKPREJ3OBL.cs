/*
 * Runs a database function on the grid's selected rows and shows the returned sales value in a
 * message, or a notice when nothing is selected.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.ZallelorFunkcje
{
    public  class PKPREJ3OBL : AlgorBase
    {
        public void A00()
        {
            il = RecCount();
            st = GridSelRow();
            // With zero records nothing is shown, because the else belongs to the inner check.
            if (il > 0)
                if (!IsEmpty(st))
                {
                    SqlSetCommand(" SELECT mg.zallelor_dzienne_sprzedaz_zaznaczonych(:idd)");
                    SqlAddParameter("idd", st);
                    SqlOpenQuery();
                    Ts = (object[])ReadSelect();

                    // Only the first column of the returned row goes into the message.
                    ShowM("Wartość sprzedaży zaznaczonych raportów "+Ts[0]+" zł.", "SiT");

                }
                else
                {
                    ShowM("Nie zaznaczono rekordów.", "SiT");
                }
        }

    }
}
