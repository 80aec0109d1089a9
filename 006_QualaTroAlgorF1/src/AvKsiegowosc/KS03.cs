/*
 * Two KS03 checks that show a message and set result to false to stop the action. A06 does this
 * when RMArchiw reports the selected year and month as archived. A09 does this when the length of
 * the first pride value differs from nrpridez_dl, read from the firma table.
 */
using System.Windows.Forms;
using QualaTro.Algor;

#pragma warning disable CS1591

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KS03 : AlgorBase
    {
        public void A06() // KS03
        {
            // The year comes from the KS03_rok tool strip value and the month from mc.
            r = ToInt(GetToolStripValue("KS03", "KS03_rok"));
            m = ToInt(mc);
            TN = RMArchiw("F1", r, m);
            if (TN)
            {
                ShowM("Rok archiwalny - poprawa niemożliwa!!", "Komunikat", 0, 2);
                result = false;
            }
        }

        public void A09() // KS03
        {
            T = (object[])ReadField("pride");
            x = Length(T[0]);
            SqlSetCommand(" SELECT nrpridez_dl from firma");
            SqlOpenQuery();
            TWynik = (object[])ReadSelect();
            if (x != TWynik[0])
            {
                ShowM("Niewłaściwa długość numeru księgowego - Popraw!!", "Komunikat", 0, 2);
                result = false;
            }
        }
    }
}
