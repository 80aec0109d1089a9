/*
 * When records exist and the user answers Yes, runs algorithm PIT11XML2011 to save the
 * declarations as XML, then refreshes grid PA09B.
 */
namespace QualaTro.Algor.P1.PlPit112011
{
    using QualaTro.Algor;

    public class SAVEPIT112011 : AlgorBase
    {
        public void A00()
        {
            il = RecCount();
            if (il > 0)
            {
                k = ShowM("Czy chcesz zapisać deklaracje PIT-11 w dokumencie XML ?", "Płace", 4 /*_YESNO*/, 1 /*_NO*/);
                if (k != 6 /*_YES*/)
                    return;
                // Assigned before RunAlgor so these values are in place when PIT11XML2011 runs.
                pesel = "";
                waliduj = false;
                save = true;
                RunAlgor("PIT11XML2011", 0);
                GridRefresh("PA09B");
                ShowM("Zapisanie deklaracji jest zakończone.", "Płace", 0 /*_OK*/, 0 /*_OK*/);
            }
        }

    }
}
