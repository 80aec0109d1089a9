/*
 * Asks the user for a document symbol and deletes documents held in aaa: an empty answer deletes
 * every symbol from 87 to 99, and a single listed symbol deletes only that one. Any other answer
 * shows a message and deletes nothing. The grid is refreshed afterwards on every path.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztyzws
{
    public partial class ROZKOSZTZWS : QualaTro.Algor.ReportBase
    {

        public void A40()
        {
            this.ZSINIT(this.aaa);
            this.ZSINIT("id_ks_oddzial", this.o);

            this.x = "";
            this.x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", this.x, "");
            // Cancel skips all deletion but still reaches the grid refresh.
            if (!(this.x == "Cancel"))
            {
               // Empty input deletes each symbol from 87 to 99 in turn, with one ZSDELSD call
               // apiece, inside a single progress start/stop pair.
               if (IsEmpty(this.x))
               {
                  this.ProgressStart();
                  this.ZSDELSD(this.aaa, "87");
                  this.ZSDELSD(this.aaa, "88");
                  this.ZSDELSD(this.aaa, "89");
                  this.ZSDELSD(this.aaa, "90");
                  this.ZSDELSD(this.aaa, "91");
                  this.ZSDELSD(this.aaa, "92");
                  this.ZSDELSD(this.aaa, "93");
                  this.ZSDELSD(this.aaa, "94");
                  this.ZSDELSD(this.aaa, "95");
                  this.ZSDELSD(this.aaa, "96");
                  this.ZSDELSD(this.aaa, "97");
                  this.ZSDELSD(this.aaa, "98");
                  this.ZSDELSD(this.aaa, "99");
                  this.ProgressStop();
                  this.sm = "Wszystkie dowody kosztowe zostały skasowane";
                  this.ShowM(sm, "Komunikat", 0);
               }
               else
               {
                  if (!IsEmpty(this.x) && this.x != "Cancel")
                  {
                     this.y = Trim(this.x);
                     // Wrapping the symbol in commas forces a whole-entry match. For example, "88"
                     // becomes ",88," and is accepted, while "8" becomes ",8," and is rejected.
                     // Any comma in the input is refused outright, so "88,89" cannot delete two
                     // symbols at once.
                     this.g = !Contains(this.y, ",") && Contains(",87,88,89,90,91,92,93,94,95,96,97,98,99,", "," + this.y + ",");
                     if (this.g)
                     {
                        this.ProgressStart();
                        ZSDELSD(this.aaa, this.y);
                        this.ProgressStop();
                        this.sm = "Dowody sd= " + this.y + " zostały skasowane";
                        this.ShowM(sm, "Komunikat", 0);
                     }
                     else
                     {
                        this.ShowM("Kasować można tylko dokumenty kosztowe", "Księgowość", 0, 2);
                     }
                  }
               }
            }
            // Runs after every branch, including Cancel and a rejected symbol.
            this.GridRefreshForm("Księgowość", "KR01");
      }
   }
}
