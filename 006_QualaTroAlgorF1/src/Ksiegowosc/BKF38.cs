/*
 * Asks whether to e-mail counterparties about overdue invoices. On Yes, it prompts for a variant
 * text and passes it to the database function iksys.welbelor_salda_mail. The first value it
 * returns is then shown as a message.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    #region Algor - KSF38 - 
    /// <summary> Klasa obsługująca algorytm - KSF38 -. </summary>
    public class BKF38 : AlgorBase
    {
            /// <summary> Funkcja obsługująca algotytm</summary>
        public void A00()
        {
            y = ShowM("Czy wysłać maile do kontrahentów w sprawie przeterminowanych faktur", "Komunikat", (int)MessageBoxButtons.YesNo, 1);
            if (y == (int)DialogResult.Yes)
            {
                _sdowo = "0";
                // The box starts at "0", while the prompt asks for 1 to send. Unless "Cancel"
                // comes back, the entered text is bound as the :_wariant text parameter.
                _sdowo = MyInputBox("TextBox", "Wprowadź 1 w celu wysłania maila do kontrahenta", _sdowo, "");
                if (_sdowo != "Cancel")
                {
                    SqlSetCommand("select iksys.welbelor_salda_mail(:_wariant::text)");
                    SqlAddParameterT<string>("_wariant", _sdowo);
                    SqlOpenQuery();
                    KOM = (object[])ReadSelect();
                    if (KOM[0] != "")
                    { 
                        ShowM(KOM[0], "Komunikat", 0, 0);
                    }
                }
            }
        }
    }
    #endregion
}
