/*
 * Warns the user when a purchase entry's jpk_kod contains Marza but the jpk_numeric amount comes
 * out as zero.
 */
using System.Windows.Forms;
using System.Timers;
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.AvZakup
{
    public class ZR01JPK : AlgorBase
    {
        #region ver 2

        public void A10(){
            this.T = ReadField("jpk_kod", "id_ks_faz", "jpk_numeric");
            // The message asks for Kwota to hold the invoice's gross amount.
            if (Contains(T[0], "Marza") && Coalesce(T[2], 0) == 0)
                ShowM("Uwaga dla tego parametru pole Kwota powinno być uzupełnione kwotą brutto faktury", "Zakup",0,1);
        }

        #endregion

    }
}
