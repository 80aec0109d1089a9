/*
 * Reads the "ilosc" and "odliczyc" fields, rejects an "odliczyc" larger than "ilosc" by setting
 * result false, and otherwise saves their difference to "ilosc_kg".
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.PrilaTro
{
    public class OCR05SPEC_odliczyc : AlgorBase
    {
        public void A03()   
        {
        	TGr = ReadField("ilosc","odliczyc");
        	if (!IsEmpty(TGr[0]) && !IsEmpty(TGr[1]))
        	{
        		if (TGr[1] > TGr[0])
        		{
        			ShowM("Ilość do odliczenia nie może być większą od ilości podstawowej", "Komunikat", 0, 2);
        			result = false;
        			return;
        		}
        		// For example, 10 and 3 give 7. Equal values give 0.
        		_ilosc = TGr[0] - TGr[1];
        		SaveField("ilosc_kg",_ilosc);
        	}
        }
    }
}
