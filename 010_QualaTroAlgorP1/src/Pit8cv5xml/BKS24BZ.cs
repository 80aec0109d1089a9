/*
 * Asks for confirmation, resets the shared fields, runs the PIT8CV5XML algorithm and then reports
 * that saving has finished.
 */
namespace QualaTro.Algor.P1.Pit8cv5xml
{
    public class BKS24BZ : AlgorBase
    {
        public void A00()
        {
            this.il = this.RecCount();
            if (this.il > 0)
            {
                this.k = this.ShowM("Czy chcesz zapisać deklaracje PIT 8C w dokumencie XML ?", "XML", 4, 1);
                // Only a reply of 6 continues; any other value returns before any field is reset
                // or the algorithm runs.
                if (this.k != 6)
                {
                    return;
                }
                // These fields are set before RunAlgor is called: nrkontr empty, both counters
                // zero, waliduj false and save true.
                this.nrkontr = string.Empty;
                this.lp = 0;
                this.lp_p = 0;
                this.waliduj = false;
                this.save = true;
                this.RunAlgor("PIT8CV5XML", 0);
                this.ShowM("Zapisanie deklaracji jest zakończone.", string.Empty, 0, 0);
            }
        }
    }
}
