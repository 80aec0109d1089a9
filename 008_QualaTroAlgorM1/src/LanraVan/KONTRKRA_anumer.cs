namespace QualaTro.Algor.M1.LanraVan
{
    public class KONTRKRA_anumer : AlgorBase
    {
        public void A05()
        {
            // Same call as the tax-ID handler, so both fields re-run step 5 of the short-name
            // rule.
            RunAlgor("KONTRKRA_askrot", 5);
        }
    }
}
