/*
 * A00 and A01 pass opposite flags to HideColumn for the columns cena2w and cena2 of SR01POZZALPOZ,
 * so each call reverses the other's setting.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public class SR01POZZALPOZU : AlgorBase
    {
        public void A00()
        {
            HideColumn("SR01POZZALPOZ", "cena2w", true);
            HideColumn("SR01POZZALPOZ", "cena2", false);
        }
        public void A01()
        {
            HideColumn("SR01POZZALPOZ", "cena2w", false);
            HideColumn("SR01POZZALPOZ", "cena2", true);
        }
    }
}
