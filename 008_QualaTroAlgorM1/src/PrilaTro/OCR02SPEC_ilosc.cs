/*
 * Checks that the amount to deduct is not larger than the base amount, then saves their difference
 * to the "ilosc_kg" field.
 */
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.PrilaTro
{
public class OCR02SPEC_ilosc : AlgorBase
{
  public  new void A03 ()  
{
            base.TGr = base.ReadField(new string[] { "ilosc", "odliczyc" });
            // If either field is empty, nothing is checked or saved.
            if (!IsEmpty(TGr[0]) && !IsEmpty(TGr[1]))
            {
                if (TGr[1] > TGr[0])
                {
                    base.ShowM("Ilość do odliczenia nie może być większą od ilości podstawowej", "Komunikat", 0, 2);
                    // Setting result to false marks the failure, and the return skips saving.
                    base.result = false;
                    return;
                }
                // For example, ilosc 10 and odliczyc 3 give 7, and equal values give 0.
                _ilosc = TGr[0] - TGr[1];
                SaveField("ilosc_kg", _ilosc);
            }
}
}
}
