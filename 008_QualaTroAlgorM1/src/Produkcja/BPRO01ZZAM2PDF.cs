/*
 * Writes a PDF barcode for the id field, at fixed position and size values.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO01ZZAM2PDF : AlgorBase
    {
        public void A00() /*Generowanie Etykiet*/
        {
            PdfBarCode("id",35,520,30);
        }
    }

}
