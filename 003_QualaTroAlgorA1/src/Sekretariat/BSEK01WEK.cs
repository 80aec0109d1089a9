
/*
 * Looks for KOPERTASE.RTF in the folder from GetPath(0) and opens the first match. It tries the
 * name appended directly, then with a backslash, and shows a message if neither exists.
 */
namespace QualaTro.Algor.A1.Sekretariat
{
    public class BSEK01WEK : AlgorBase
    {
        public void A00()
        {

            czyt_sciez = GetPath(0);
            
            sciezka1 = czyt_sciez + "KOPERTASE.RTF";

            if (ExistsFile(sciezka1))
            {
                OpenFile(sciezka1);
                return;
            }


            // The second try adds a backslash separator, in case the first joined string did not
            // name an existing file.
            sciezka2 = czyt_sciez + @"\KOPERTASE.RTF";

            if (ExistsFile(sciezka2))
            {
                OpenFile(sciezka2);
                return;
            }


            ShowM("Nie odnaleziono pliku KOPERTASE.RTF. Skontaktuj się z serwisem.", "Sekretariat");
        }
    }
}
