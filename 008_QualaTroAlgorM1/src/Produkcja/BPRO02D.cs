/*
 * Asks the user for a file and a template name, inserts them as a row in produkcja.szablony, then
 * refreshes grid PRO02.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO02D : AlgorBase
    {
        public void A00()
        {
            // Cleared first, so a path left from an earlier run cannot pass the check after
            // OpenDialog.
            MyPathFile = "";
            T = ReadField("id");
            if (IsEmpty(T[0]))
            {
                return;
            }
            a= OpenDialog("Wszystkie pliki (*.*)|*.*");
            if (MyPathFile!="")
            {
                nazwa =MyInputBox("TextBox", "Podaj nazwę szablonu");

                // A Cancel or empty name ends here, before any insert.
                if (nazwa == "Cancel" || IsEmpty(nazwa))
                {
                    return;
                }

                // The name is bound to both nazwa and opis.
                SqlSetCommand(" insert into produkcja.szablony (nazwa,opis,path) values(:_nazwa,:_nazwa,:_path) ");
                SqlAddParameter("_path", MyPathFile);
                SqlAddParameter("_nazwa", nazwa);
                SqlOpenDml();
                GridRefresh("PRO02");
            }
        }
    }
}
