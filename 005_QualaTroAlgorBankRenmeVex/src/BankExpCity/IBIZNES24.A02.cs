/*
 * Checks the counterparty account fields, clearing flaga and returning at the first empty one;
 * otherwise it reports merged transfers and resets the grouping counters.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.BankRenmeVex.BankExpCity
{
  public partial class IBIZNES24 : AlgorBase
  {

	public void A02()
	{
       if (IsEmpty(t[16]))
         {
           ShowM("Sprawdź rachunek bankowy kontrahenta (możliwy brak 'Prefix)", "Przelewy", 0, 2);
           flaga = false;
           return;
         }
       else if (IsEmpty(t[29]))
         {
           ShowM("Przy walutowym rachunku bankowym kontrahenta\n\n" + ToString(t[18]) + " " + ToString(t[16]) + "\n\n brak wypełnionego kodu 'Swift'", "Przelewy", 0, 2);
           flaga = false;
           return;
         }
        else if (lp > 1)
          {
          ShowM("Połączono przelewy " + kontr + " na kwotę: " + kwota, "Przelewy", 0, 0);
          }
           
        // Either early return skips this reset, so failed checks leave these values as they were.
        lp=0;
            kwota=0;  
            x=1;
            nr_fak="";
	}
  }
}
