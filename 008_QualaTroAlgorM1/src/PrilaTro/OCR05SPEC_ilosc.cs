/*
 * Reads a base quantity and an amount to deduct, rejects a deduction larger than the base, and
 * otherwise saves their difference to ilosc_kg.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.PrilaTro
{
    public class OCR05SPEC_ilosc : AlgorBase
    {
        public void A03()
        {
            TGr = (object[])ReadField(new string[] { "ilosc", "odliczyc" });
            // If either field is empty, nothing is checked or saved.
            if (!IsEmpty(TGr[0]) && !IsEmpty(TGr[1]))
            {
                if (TGr[1] > TGr[0])
                {
                    ShowM("Ilość do odliczenia nie może być większą od ilości podstawowej", "Komunikat", 0, 2);
                    this.result = false;
                    return;
                }
                // Example: 10 minus 4 saves 6; equal values save 0.
                _ilosc = TGr[0] - TGr[1];
                SaveField("ilosc_kg", _ilosc);
            }
        }
    }
}
