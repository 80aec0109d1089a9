/*
 * Copies the value read from field "ilosc" into "ilosc_kg", but only when that value is not empty.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.PrilaTro
{
    public class OCR01SPEC_ilosc : AlgorBase
    {
        public void A03()
        {

            TGr = ReadField("ilosc");

            if (!IsEmpty(TGr[0]))
            {

                SaveField("ilosc_kg", TGr[0] );

            }
        }
    }
}
