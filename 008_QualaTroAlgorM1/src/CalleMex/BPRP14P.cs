using System.Windows.Forms;
using System.Data.SqlClient;

/*<DaneOgolne>
<Nazwa>BPRP14P</Nazwa>
<Tekst>Podział oferty - przejście na spec do przyjęcia podziału</Tekst>
<Kod></Kod>
<Grupa>Plan zleceń produkcyjnych</Grupa>
<Opis></Opis>
<Wejscia>P0
</Wejscia>
<Wyjscia>W0
W0
</Wyjscia>
<Pomoc></Pomoc>
</DaneOgolne>*/

namespace QualaTro.Algor.M1.CalleMex
{
  public class BPRP14P : AlgorBase
  {
    public void A00() //Podział oferty - przejście na spec do przyjęcia podziału
    {
      TID = (object[])ReadField(new string[] { "id", "id_kr_zlec" });
      // Blocks the split when id_kr_zlec holds a value or id is negative, so only offers go on.
      if (!IsEmpty(TID[1]) || TID[0] < 0)
      {
        ShowM("Podział możliwy tylko dla ofert.", "Komunikat", 0, 2);
        // Setting result to false makes the step fail, so the split screen is not opened.
        result = false;
        return;
      }
      OpenSpec("PRP14P|PRP14P"); 
    }
  }
}
