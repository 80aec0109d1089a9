/*
 * A04 runs the same RMArchiw check on the toolbar year and mc month, showing the adding message
 * when it returns true.
 */
using System.Data.SqlClient;
using System.Windows.Forms;


namespace QualaTro.Algor.M1.NorvoMex
{
    public partial class MI03 : AlgorBase
    {
        public void A04()
        {

            r = ToInt(GetToolStripValue("MI03", "MI03_rok"));
            m = ToInt(mc);
            TN = RMArchiw("M1", r, m);
            if (TN)
            {
                ShowM("Rok archiwalny - dodawanie niemożliwe!!", "Magazyn",0,2);
                // Only the true branch writes result, so a false check leaves it as it was.
                result = false;
            }

        }
    }
}
