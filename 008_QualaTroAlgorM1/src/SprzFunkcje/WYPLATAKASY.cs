/*
 * Asks for an amount and passes it to WyplataZKasy as a decimal.
 */
namespace QualaTro.Algor.M1.SprzFunkcje
{
    public class WYPLATAKASY : AlgorBase
    {
        public new void A00()
        {
            ParagInit();
            kwota = MyInputBox("Currency", "Kwota wypłaty z kasy", "", ".");

            // A "Cancel" reply or empty input returns before WyplataZKasy runs or x changes.
            if (kwota == "Cancel" || IsEmpty(kwota)) return;
            x = WyplataZKasy(ToDecimal(kwota));
 }
    }
}
