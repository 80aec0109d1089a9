/*
 * Each of the three methods runs the same check: it reads the year from the MI02_rok tool-strip
 * item and the month from mc, and passes both to RMArchiw for M1. If that returns true, it shows a
 * warning and sets result to false.
 */
using QualaTro;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.NorvoMex
{
    public class MI02 : AlgorBase
    {
        public void A04()
        {
            r = ToInt(GetToolStripValue("MI02", "MI02_rok"));
            m = ToInt(mc);
            TN = RMArchiw("M1", r, m);
            if (TN)
            {
                ShowM("Rok archiwalny - dodawanie niemożliwe!!", "Magazyn", 0, 2);
                // Setting result to false is the only signal of refusal. When TN is false, the
                // method leaves result unchanged.
                result = false;
                return;
            }
        }
        public void A06()
        {
            r = ToInt(GetToolStripValue("MI02", "MI02_rok"));
            m = ToInt(mc);
            TN = RMArchiw("M1", r, m);
            if (TN)
            {
                // The message is the only difference from A04 and A11.
                ShowM("Rok archiwalny - poprawa niemożliwa!!", "Magazyn", 0, 2);
                result = false;
                return;
            }
        }

        public void A11()
        {
            r = ToInt(GetToolStripValue("MI02", "MI02_rok"));
            m = ToInt(mc);
            TN = RMArchiw("M1", r, m);
            if (TN)
            {
                ShowM("Rok archiwalny - kasowanie niemożliwe!!", "Magazyn", 0, 2);
                result = false;
                return;
            }
        }
    }
}
