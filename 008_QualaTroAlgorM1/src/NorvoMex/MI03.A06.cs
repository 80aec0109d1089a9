/*
 * Reads the year from the MI03 toolbar and the month from mc, checks them with RMArchiw, and warns
 * and clears result when the check returns true.
 */
using System.Data.SqlClient;
using System.Windows.Forms;


namespace QualaTro.Algor.M1.NorvoMex
{
    public partial class MI03 : AlgorBase
    {
        public void A06()
        {

            r = ToInt(GetToolStripValue("MI03", "MI03_rok"));
            m = ToInt(mc);
            TN = RMArchiw("M1", r, m);
            if (TN)
            {
                ShowM("Rok archiwalny - poprawa niemożliwa!!", "Magazyn",0,2);
                // Result is written only in this branch; a false check leaves its earlier value
                // unchanged.
                result = false;
            }

        }
    }
}
