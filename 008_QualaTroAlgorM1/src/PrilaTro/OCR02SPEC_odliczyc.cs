
/*
 * Reads the fields ilosc and odliczyc, rejects an odliczyc larger than ilosc with a message, and
 * otherwise saves their difference to ilosc_kg.
 */
namespace QualaTro.Algor.M1.PrilaTro;

public class OCR02SPEC_odliczyc : AlgorBase
{
    public void A03()
    {
        TGr = ReadField(new string[] { "ilosc", "odliczyc" });

        if (!IsEmpty(TGr[0]) && !IsEmpty(TGr[1]))
        {
            if (TGr[1] > TGr[0])
            {
                ShowM("Ilość do odliczenia nie może być większą od ilości podstawowej", "Komunikat", 0, 2);
                // Failing here sets result to false and skips the save.
                result = false;
                return;
            }

            // For example, 10 and 4 give 6. Equal values pass the check and give 0.
            _ilosc = TGr[0] - TGr[1];
            SaveField("ilosc_kg", _ilosc);
        }
    }
}
