/*
 * Sets up a form for an inventory sheet and blocks adding, editing and deleting on it. A01 reads
 * the sheet's id, register id and year, then shows or hides the kod_kreskowy column based on the
 * register's b_kody flag. It also loads the roznice_dopisano flag of the sheet's inventory group
 * into DOPISANO. A04, A06 and A11 then check TN and that flag, so A01 must run before them.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.N1.AvNarzedziownia
{
    public class NI02SPEC : AlgorBase
    {
        public void A01()
        {
            // Przypisanie zmiennych globalnych

            TGr = ReadFieldMaster2("id","id_na_rejestry","rok");
            m = ToInt(mc);
            TN = RMArchiw("N1",TGr[2],m);

            // Ukrycie kolumny kod_kreskowy

            SqlSetCommand(" SELECT coalesce(b_kody,false) FROM na_rejestry WHERE id = :id_rejestr ",0);
            SqlAddParameter("id_rejestr", TGr[1]);
            SqlOpenQuery(0);
            TRej = ReadSelect(0);
            if (TRej[0]){HideColumn("kod_kreskowy",false);
            }else{HideColumn("kod_kreskowy",true);}

            // Informacja o dopisanych różnicach do magazynu

            SqlSetCommand(" SELECT roznice_dopisano FROM na_grupy_inw WHERE id = (SELECT id_na_grupy_inw FROM na_arkusze_inw WHERE id = :_id) ",0);
            SqlAddParameter("_id", TGr[0]);
            SqlOpenQuery(0);
            DOPISANO = ReadSelect(0);
        }
        public void A04()
        {
            // Czy można robić zmiany w historii ?
            if (TN) // archiwum
            {
                ShowM("Rok archiwalny - dodawanie niemożliwe!!", "Narzędziownia", 0, 2);
                 result = false;
            }
            // This check is separate from TN, so when both hold the user sees two messages and
            // result stays false.
            if (DOPISANO[0])
            {
                ShowM("Edycja niemożliwa \n Różnice inwentaryzacyjne na tej grupie są już dopisane", "Narzędziownia", 0, 2);
                 result = false;
            }
        }
        public void A06()
        {
            // Czy można robić zmiany w historii ?
            if (TN) // archiwum
            {
                ShowM("Rok archiwalny - poprawa niemożliwe!!", "Narzędziownia", 0, 2);
                 result = false;
            }
            if (DOPISANO[0])
            {
                ShowM("Edycja niemożliwa \n Różnice inwentaryzacyjne na tej grupie są już dopisane", "Narzędziownia", 0, 2);
                 result = false;
            }
        }
        public void A11()
        {
            // Czy można robić zmiany w historii ?
            if (TN) // archiwum
            {
                ShowM("Rok archiwalny - kasowanie niemożliwe!!", "Narzędziownia", 0, 2);
                result = false;
            }
            if (DOPISANO[0])
            {
                ShowM("Edycja niemożliwa \n Różnice inwentaryzacyjne na tej grupie są już dopisane", "Narzędziownia", 0, 2);
                result = false;
            }
        }
    }
}
