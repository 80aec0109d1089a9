/*
 * Asks the user for a document symbol and deletes cost documents through ZSDELSD on aaa, after
 * initialising aaa and o. Empty input deletes every series from K80 to K94, a symbol from that
 * range deletes only that series, any other symbol gets a refusal message, and "Cancel" does
 * nothing.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztychm
{
    public partial class ROZKOSZTCHM : ReportBase
  {
    public void A40()
    {
      ZSINIT(aaa);
      ZSINIT("id_ks_oddzial", o);
      x = "";
      x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");
      // A result of "Cancel" skips all deletion and messages.
      if (x == "Cancel") { }
      else
      {
        if (IsEmpty(x))
        {
          ProgressStart();
          // Each series K80 to K94 is passed separately, in ascending order.
          ZSDELSD(aaa, "K80");
          ZSDELSD(aaa, "K81");
          ZSDELSD(aaa, "K82");
          ZSDELSD(aaa, "K83");
          ZSDELSD(aaa, "K84");
          ZSDELSD(aaa, "K85");
          ZSDELSD(aaa, "K86");
          ZSDELSD(aaa, "K87");
          ZSDELSD(aaa, "K88");
          ZSDELSD(aaa, "K89");
          ZSDELSD(aaa, "K90");
          ZSDELSD(aaa, "K91");
          ZSDELSD(aaa, "K92");
          ZSDELSD(aaa, "K93");
          ZSDELSD(aaa, "K94");
          ProgressStop();
          sm = "Wszystkie dowody kosztowe zostały skasowane";
          ShowM(sm, "Komunikat", 0);
        }
        else
        {
          if (!IsEmpty(x) && x != "Cancel")
          {
            // Trimming lets input such as " K85 " still match.
            y = Trim(x);
            // Wrapping both sides in commas matches whole symbols only: "K8" becomes ",K8,", which
            // is absent, while "K85" matches.
            g = Contains(",K80,K81,K82,K83,K84,K85,K86,K87,K88,K89,K90,K91,K92,K93,K94,", "," + y + ",");
            if (g)
            {
              ProgressStart();
              ZSDELSD(aaa, y);
              ProgressStop();
              sm = "Dowody sd= " + y + " zostały skasowane";
              ShowM(sm, "Komunikat", 0);
            }
            else
            {
              ShowM("Kasować można tylko dokumenty kosztowe", "Komunikat", 0, 2);
            }
          }
        }
      }
    }

  }
}
