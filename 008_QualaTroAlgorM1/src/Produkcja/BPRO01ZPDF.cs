/*
 * A00 calls the inherited PdfBarCode helper once, passing "id" and three fixed numbers.
 */
namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO01ZPDF : AlgorBase
    {
        public void A00()
        {
            PdfBarCode("id",35,520,30);
        }
    }
}
