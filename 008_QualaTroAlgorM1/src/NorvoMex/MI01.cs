using System.Windows.Forms;
namespace QualaTro.Algor.M1.NorvoMex
{
    /// <summary>
    /// Klasa która zawiera algorytmy
    /// </summary>
    public class MI01 : AlgorBase
    {
        /// <summary>
        /// Aktualizacja miesiąca - walidacja rok archiwalny
        /// </summary>
        public void A04()
        {
            //ogolne
            r = ToInt(GetToolStripValue("MI01", "MI01_rok"));
            m = ToInt(mc);
            // TN is true when year r and month m are archived for module M1. The year comes from
            // the MI01_rok toolbar field, and the month comes from mc.
            TN = RMArchiw("M1", r, m);
            if (TN)
            {
                ShowM("Rok archiwalny - dodawanie niemożliwe!!", "Magazyn", 0, 2);
                // Clearing result blocks the add. Nothing else in this method sets it back to
                // true.
                result = false;
            }
        }

        /// <summary>
        /// Edycja recepty wstępnej - archiwum + czy są różnice dopisane
        /// </summary>
        public void A06()
        {
            //ogolne
            r = ToInt(GetToolStripValue("MI01", "MI01_rok"));
            m = ToInt(mc);
            TN = RMArchiw("M1", r, m);
            if (TN)
            {
                ShowM("Rok archiwalny - poprawa niemożliwa!!", "Magazyn", 0, 2);
                // There is no return here, so the posted-differences check below still runs. Both
                // warnings can appear in a row.
                result = false;
            }

            //zdejmij wartosc z pola
            DOPISANO = (object[])ReadField(new string[] { "roznice_dopisano" });
            //czy kasowanie zablokowane
            if (DOPISANO[0])
            {
                // The first value read from roznice_dopisano decides this. Once the group's
                // differences are posted, editing stays blocked even outside archived periods.
                ShowM("Edycja niemożliwa \n Różnice inwentaryzacyjne na tej grupie są już dopisane", "Magazyn", 0, 2);
                result = false;
            }
        }

        /// <summary>
        /// Kasowanie recepy koncowej - rok archiwalny
        /// </summary>
        public void A11()
        {
            //ogol
            r = ToInt(GetToolStripValue("MI01", "MI01_rok"));
            m = ToInt(mc);
            TN = RMArchiw("M1", r, m);
            if (TN)
            {
                ShowM("Rok archiwalny - kasowanie niemożliwe!!", "Magazyn", 0, 2);
                // Deletion runs the same two checks as editing. Each failing check shows its own
                // warning.
                result = false;
            }

            //zdejmij wartosc z pola
            DOPISANO = (object[])ReadField(new string[] { "roznice_dopisano" });
            //czy kasowanie zablokowane
            if (DOPISANO[0])
            {
                ShowM("Edycja niemożliwa \n Różnice inwentaryzacyjne na tej grupie są już dopisane", "Magazyn", 0, 2);
                result = false;
            }
        }
    }
}
