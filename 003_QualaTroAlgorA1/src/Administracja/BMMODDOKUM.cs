/*
 * Opens one numbered PDF manual from the "dokumentacja" folder under the path read with the
 * "EdPrimoPath" key, with one public method per manual, and opens a web address in A17. Each
 * numbered method builds the full path into the shared field sciezka and then calls A40, so that
 * field must be set before A40 runs. Most of these methods also store a spelling without
 * diacritics in sciezka1. A40 prefers that spelling when such a file exists, opens the chosen
 * file, and otherwise shows a message with the path it tried.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.A1.Administracja
{
    public class BMMODDOKUM : AlgorBase
    {
        public void A01()
        {
            // The folder name is appended with no separator in between, so the value returned here
            // must already end with a path separator for the joined path to be valid.
            aaa = GetPath("EdPrimoPath");  

            sciezka = aaa + "dokumentacja\\1.WSTĘP.pdf";
            // sciezka1 holds the same file name without Polish diacritics; A40 uses it in place of
            // sciezka whenever that file exists.
            sciezka1 = aaa + "dokumentacja\\1.WSTEP.pdf";
            A40();
        }

        public void A02()
        {
            aaa = GetPath("EdPrimoPath");

            sciezka = aaa + "dokumentacja\\2.KSIĘGOWOŚĆ.pdf";
            sciezka1 = aaa + "dokumentacja\\2.KSIEGOWOSC.pdf";
          
            A40();
        }
        public void A03()
        {
            aaa = GetPath("EdPrimoPath");
           

            // This name has no diacritics, and only sciezka is assigned here.
            sciezka = aaa + "dokumentacja\\3.FINANSE.pdf";
           

            A40();
        }

        public void A04()
        {
            aaa = GetPath("EdPrimoPath");

            sciezka = aaa + "dokumentacja\\4.ZAKUP.pdf";


            A40();
        }

        public void A05()
        {
            aaa = GetPath("EdPrimoPath");

            sciezka = aaa + "dokumentacja\\5.MAGAZYN.pdf";


            A40();
        }

        public void A06()
        {
            aaa = GetPath("EdPrimoPath");

            sciezka = aaa + "dokumentacja\\6.SPRZEDAŻ.pdf";
            sciezka1 = aaa + "dokumentacja\\6.SPRZEDAZ.pdf";

            A40();
        }

        public void A07()
        {
            aaa = GetPath("EdPrimoPath");

            sciezka = aaa + "dokumentacja\\7.WYPOSAŻENIE.pdf";
            sciezka1 = aaa + "dokumentacja\\7.WYPOSAZENIE.pdf";

            A40();
        }

        public void A08()
        {
            aaa = GetPath("EdPrimoPath");

            sciezka = aaa + "dokumentacja\\8.ŚRODKI TRWAŁE.pdf";
            sciezka1 = aaa + "dokumentacja\\8.SRODKI TRWALE.pdf";

            A40();
        }

        public void A09()
        {
            aaa = GetPath("EdPrimoPath");

            sciezka = aaa + "dokumentacja\\9.BUDŻETOWANIE.pdf";
            sciezka1 = aaa + "dokumentacja\\9.BUDZETOWANIE.pdf";

            A40();
        }

        public void A10()
        {
            aaa = GetPath("EdPrimoPath");

            sciezka = aaa + "dokumentacja\\10.ZAMÓWIENIA.pdf";
            sciezka1 = aaa + "dokumentacja\\10.ZAMOWIENIA.pdf";
            
            A40();
        }
        public void A11()
        {
            aaa = GetPath("EdPrimoPath");

            sciezka = aaa + "dokumentacja\\11.NARZĘDZIOWNIA.pdf";
            sciezka1 = aaa + "dokumentacja\\11.NARZEDZIOWNIA.pdf";

            A40();
        }
        public void A12()
        {
            aaa = GetPath("EdPrimoPath");

            sciezka = aaa + "dokumentacja\\12.SPRZĘT_I_TRANSPORT.pdf";
            sciezka1 = aaa + "dokumentacja\\12.SPRZET_I_TRANSPORT.pdf";

            A40();
        }
        public void A13()
        {
            aaa = GetPath("EdPrimoPath");

            sciezka = aaa + "dokumentacja\\13.SEKRETARIAT.pdf";

            A40();
        }

        public void A14()
        {
            aaa = GetPath("EdPrimoPath");

            sciezka = aaa + "dokumentacja\\14.KADRY.pdf";

            A40();
        }
        public void A15()
        {
            aaa = GetPath("EdPrimoPath");

            sciezka = aaa + "dokumentacja\\15.PŁACE.pdf";
            sciezka1 = aaa + "dokumentacja\\15.PLACE.pdf";

            A40();
        }
        public void A16()
        {
            aaa = GetPath("EdPrimoPath");

            sciezka = aaa + "dokumentacja\\16.OCYNKOWNIA.pdf";

            A40();
        }

        public void A17()
        {

            // A17 does not use the documentation folder; it hands the address stored in the link
            // field straight to RunUrl, with an empty second argument and both flags false.
            link = "https://help.example/wpk/Procedury/";

          

            RunUrl(link, "", false, false);
        }





        /// <summary>
        /// Reads sciezka and sciezka1 as the caller left them; for example, A02 opens
        /// 2.KSIEGOWOSC.pdf if it exists and otherwise 2.KSIĘGOWOŚĆ.pdf.
        /// </summary>
        public void A40()
        {

            if (ExistsFile(sciezka1) == true)
            { sciezka = sciezka1; }


            // When neither file exists, sciezka still holds the path with diacritics, so that is
            // the path shown in the message.
            if (ExistsFile(sciezka) == true)
            { OpenFile(sciezka); }  //otworz plik jeżeli istnieje
            else { ShowM("Nie znaleziono pliku z dokumentacją. Skontaktuj się z serwisem.\nŚcieżka: \n " + sciezka.ToString(), "Komunikat", 0, 2); }  // wyswietl komunikat że nie znaleziono pliku
        }
    }
}
