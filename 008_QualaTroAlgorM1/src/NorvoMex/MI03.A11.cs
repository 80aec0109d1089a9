/*
 * Repeats A06's RMArchiw check on the toolbar year and mc month, with the deletion message instead
 * of the correction message.
 */
using System.Data.SqlClient;
using System.Windows.Forms;


namespace QualaTro.Algor.M1.NorvoMex
{
    public partial class MI03 : AlgorBase
    {
        public void A11()
        {

            r = ToInt(GetToolStripValue("MI03", "MI03_rok"));
            m = ToInt(mc);
            // r, m and TN are shared fields, so they still hold these values after A11 returns.
            TN = RMArchiw("M1", r, m);
            if (TN)
            {
                ShowM("Rok archiwalny - kasowanie niemożliwe!!", "Magazyn",0,2);
                result = false;
            }

        }
    }
}
