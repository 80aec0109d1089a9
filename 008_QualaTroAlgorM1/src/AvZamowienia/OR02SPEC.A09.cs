/*
 * Clears the :NOTICE2 view, then sets cena2 from cena1 reduced by the pr_rabatu percent.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.AvZamowienia
{
    public partial class OR02SPEC : AlgorBase
    {
        public void A09()
        {// wylicz ceny
            SaveView(":NOTICE2", "");
            TGr = ReadField2("cena1", "pr_rabatu", "cena2");
            if (TGr[1] != 0m)
            {
                // Example: cena1 100.00 with pr_rabatu 15 gives 85.00; a zero discount copies
                // cena1 unrounded.
                c = Round((TGr[0] - ((TGr[0] * TGr[1]) / 100m)), 2);
                this.SaveField("cena2", c);
            }
            else
                this.SaveField("cena2", TGr[0]);
        }
    }
}
