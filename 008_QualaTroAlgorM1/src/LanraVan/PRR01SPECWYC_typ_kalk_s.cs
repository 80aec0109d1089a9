using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR01SPECWYC_typ_kalk_s: AlgorBase
    {
        public void A77()
        {
            T = ReadField2("typ_kalk_s");

            // Calculation types 1 and 3 take no amount, so the amount column is hidden; any other
            // type shows it.
            if (T[0] == 1 || T[0] == 3)
            {
                HideColumn("kwota_s", true);
            }
            else
            {
                HideColumn("kwota_s", false);

                // Moves the cursor to the amount just shown so it is entered next.
                PanelSetCurrentCell("kwota_s");
            }
        }
    }
}
