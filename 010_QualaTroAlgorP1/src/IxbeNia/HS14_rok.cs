/*
 * Appends a method-specific suffix to the HS14_rok tool strip value and stores it in com; only A07
 * also shows it.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HS14_rok : AlgorBase
    {
        public void A07()
        {
            com = GetToolStripValue("HS14", "HS14_rok") + "a07";

            Show(com);
        }

        public void A13()
        {
            com = GetToolStripValue("HS14", "HS14_rok") + "a13";
        }
    }
}
