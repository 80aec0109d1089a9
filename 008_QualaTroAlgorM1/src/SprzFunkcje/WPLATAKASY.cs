/*
 * Asks for an amount and passes it to WplataDoKasy as a decimal.
 */
namespace QualaTro.Algor.M1.SprzFunkcje
{
    public class WPLATAKASY : AlgorBase
    {
        public new void A00()
        {
            ParagInit();
            kwota = MyInputBox("Currency", "Kwota wpłaty do kasy", "", ".");

            // A "Cancel" reply or empty input returns before WplataDoKasy runs or x changes.
            if (kwota=="Cancel" || IsEmpty(kwota)) return;
            x= WplataDoKasy(ToDecimal(kwota));
 }
    }
}
