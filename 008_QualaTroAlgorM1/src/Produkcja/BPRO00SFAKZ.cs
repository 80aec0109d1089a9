/*
 * Checks through a database function whether the selected production project permits the 'Z'
 * action, and if so creates an invoice through another database function, shows any message it
 * returns, then refreshes the related grids and counters.
 */
using QualaTro.Algor;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.Produkcja
{
     public class BPRO00SFAKZ : AlgorBase 
     {
          public  void A00()
        {
            TP = ReadFieldPanel("PRO00", "id");
            SqlSetCommand("  select " +
         "produkcja.uprawnienia('Z'::text" +
		 ",:_id::text)");
            SqlAddParameterT<string>("_id", TP[0]);
            SqlOpenQuery();
            S = ReadSelect();
            // A false first value stops the method with result false, so no invoice is created.
            if (!S[0])
            {
                ShowM("Projekt zamknięty","Komunikat");
                result = false;
                return;
            }


             SqlSetCommand("select produkcja.create_faktura(null::text" +
                ",1::int" +
                ",null::text)");
       
             SqlOpenQuery();
             KOM = ReadSelect();
             // Only a non-empty first value is shown; the refreshes below run in both cases.
             if (KOM[0] != "")
                 ShowM(KOM[0], "Komunikat");

             GridRefreshMyForm("SR01");
             GridRefreshMyForm("PRO00FAK");
             GridRefreshMyForm("PRO00FAKPOZ");
             RefreshCounters("PRO00FAK");
             RefreshCounters("PRO00PT");
        }

    }
}
