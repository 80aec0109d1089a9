/*
 * Guards the add, edit and delete actions: each reads the year from the "NI01_rok" toolbar field
 * and the month from mc, asks RMArchiw whether that "N1" period is archived, and if so warns and
 * sets result to false. Edit and delete also reject the record when its first "roznice_dopisano"
 * value is true. These methods only ever set result to false, never back to true.
 */
namespace QualaTro.Algor.N1.AvNarzedziownia
{
    public class NI01 : AlgorBase
    {
        private dynamic Dopisano;
        //Podprogram XX1- Dodawanie
        public void A04()
        {
            //Blokowanie dodawania inwentaryzowanego roku archiwalnego
            r = ToInt(GetToolStripValue("NI01", "NI01_rok"));
            m = ToInt(mc);
            TN = RMArchiw("N1", r, m);
            if (TN)
            {
                ShowM("Rok archiwalny - dodawanie niemożliwe!!", "Narzędziownia", 0, 2);
                result = false;
            }
        }
        //Podprogram XX3- Poprawa
        public void A06()
        {
            //Blokowanie poprawy inwentaryzowanego roku archiwalnego
            r = ToInt(GetToolStripValue("NI01", "NI01_rok"));
            m = ToInt(mc);
            TN = RMArchiw("N1", r, m);
            if (TN)
            {
                ShowM("Rok archiwalny - poprawa niemożliwa!!", "Narzędziownia", 0, 2);
                // No return follows, so the next check still runs and both warnings can appear for
                // one edit.
                result = false;
            }
            Dopisano = (object[])ReadField("roznice_dopisano");
            // Dopisano is dynamic, so this element is converted to bool at run time, and a
            // non-bool value fails here rather than at compile time.
            if (Dopisano[0])
            {
                ShowM("Edycja niemożliwa \n Różnice inwentaryzacyjne na tej grupie są już dopisane", "Narzędziownia", 0, 2);
                result = false;
            }
        }
        //Podprogram XX8- Usuwanie
        public void A11()
        {
            //Blokowanie kasowania inwentaryzowanego roku archiwalnego
            r = ToInt(GetToolStripValue("NI01", "NI01_rok"));
            m = ToInt(mc);
            TN = RMArchiw("N1", r, m);
            if (TN)
            {
                ShowM("Rok archiwalny - kasowanie niemożliwe!!", "Narzędziownia", 0, 2);
                // As in A06, no return follows, so the second check and its warning still run.
                result = false;
            }
            Dopisano = (object[])ReadField("roznice_dopisano");
            if (Dopisano[0])
            {
                ShowM("Edycja niemożliwa \n Różnice inwentaryzacyjne na tej grupie są już dopisane", "Narzędziownia", 0, 2);
                result = false;
            }
        }
    }
}
