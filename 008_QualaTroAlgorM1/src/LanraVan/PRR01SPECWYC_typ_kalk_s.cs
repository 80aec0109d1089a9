using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR01SPECWYC_typ_kalk_s: AlgorBase
    {
        public void A77()
        {
            T = ReadField2("typ_kalk_s");

            // Only calculation types 1 and 3 take an amount; any other type hides the amount
            // column.
            if (T[0] == 1 || T[0] == 3)
            {
                HideColumn("kwota_s", false);

                // Moves the cursor to the amount just shown so it is entered next.
                PanelSetCurrentCell("kwota_s");
            }
            else
            {
                HideColumn("kwota_s", true);
            }
        }
    }
}
