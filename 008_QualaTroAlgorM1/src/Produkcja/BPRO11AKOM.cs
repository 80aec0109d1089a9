/*
 * Asks for confirmation, then passes the selected grid rows and a table name to the database
 * function produkcja.wiazki_komplet, refreshes the grid of the active panel and shows the message
 * the function returns.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.Produkcja 
{
   public class BPRO11AKOM:AlgorBase
   {
      public void A00()
      {
         st = GridSelRow(); 
         if (IsEmpty(st)) return;
 
		 panelName=PanelName();
         // Only panel PRO11A uses table PRO11A; any other panel name falls back to PRO11B.
         if (panelName == "PRO11A") { tabela = "PRO11A"; }
         else { tabela = "PRO11B"; }

         k = ShowM("Czy nadać numer kompletu dla zaznaczonych rekordów?", "Komunikat", 4, 1);

         if (k == 6)
         {
            SqlSetCommand("select produkcja.wiazki_komplet(:st::text,:tabela::text)"); ;
            SqlAddParameterT<string>("st", st);  ;
            SqlAddParameterT<string>("tabela", tabela);  ;
            SqlOpenQuery();

            // The first column of the returned row carries the message for the user.
            KOM  = (object[])ReadSelect();

            if (panelName == "PRO11A")
            {
               GridRefresh("PRO11A");    //odorzuca bufor i powoduje ponowne pobranie rekordów 
            }
            else
            {
               GridRefresh("PRO11B");
            }
            if (KOM[0] != "")
            {
               ShowM(KOM[0], "Komunikat", 0, 2);
            }
         }
         
      }
   }
    
}
