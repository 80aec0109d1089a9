/*
 * Asks the user for a document symbol and deletes documents of that sdowo through ZSDELSD. An
 * empty answer removes K90, K91 and K99, while Cancel deletes nothing.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.Koszty.Kosztymnt
{
    public partial class ROZKOSZTMNT : ReportBase
    {
        public void A40()
        {
            this.ZSINIT(this.aaa);
            this.ZSINIT("id_ks_oddzial", this.o);
            this.x = "";
            // MyInputBox returns the literal string "Cancel" when the user cancels, and the next
            // check compares against that string.
            this.x = this.MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", this.x, "");
            if (!(this.x == "Cancel"))
            {
                // An empty answer does not mean "nothing". It deletes all three cost symbols one
                // after another.
                if (this.IsEmpty(this.x))
                {
                    this.ProgressStart();
                    this.ZSDELSD(this.aaa, "K90");
                    this.ZSDELSD(this.aaa, "K91");
                    this.ZSDELSD(this.aaa, "K99");
                    this.ProgressStop();
                    this.sm = "Wszystkie dowody kosztowe zostały skasowane";
                    this.ShowM(this.sm, "Komunikat", 0);
                }
                else if (!this.IsEmpty(this.x) && this.x != "Cancel")
                {
                    this.y = this.Trim(this.x);
                    // Wrapping both strings in commas allows only whole symbols to match. For
                    // example, "K9" becomes ",K9," and is not found, while "K91" becomes ",K91,"
                    // and is found.
                    this.g = this.Contains(",K99,K90,K91,", "," + this.y + ",");
                    if (this.g)
                    {
                        this.ProgressStart();
                        this.ZSDELSD(this.aaa, this.y);
                        this.ProgressStop();
                        this.sm = "Dowody sd= " + this.y + " zostały skasowane";
                        this.ShowM(this.sm, "Komunikat", 0);
                    }
                    else { this.ShowM("Kasować można tylko dokumenty kosztowe", "Księgowość", 0, 2); }
                }
            }
            // The form refresh runs on every path, including Cancel and rejected symbols.
            this.GridRefreshForm("Księgowość", "KR01");
        }
    }
}
