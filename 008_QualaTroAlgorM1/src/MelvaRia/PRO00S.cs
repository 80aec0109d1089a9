/*
 * A16 acts only when SpecPanelName is PRO00SFAK, calling AnyUserPanel before RunAlgor with 1.
 */
namespace QualaTro.Algor.M1.MelvaRia
{
    public class PRO00S : AlgorBase
    {
        public void A16()
        {
            if (SpecPanelName == "PRO00SFAK")
            {
                AnyUserPanel("PRO00SFAK");
                RunAlgor("PRO00SFAK", 1);
            }
        }
    }
}
