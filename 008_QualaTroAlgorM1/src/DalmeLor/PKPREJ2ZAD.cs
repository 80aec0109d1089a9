/*
 * Blocks editing and deleting once a sales link is set: each handler reads two fields, warns, and
 * sets result to false.
 */
using System.Windows.Forms;
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.DalmeLor
{
    public class PKPREJ2ZAD : AlgorBase
    {
        public void A06()
        {
									TNap = ReadField2("id", "id_mg_sprzedaz");
// Only a positive second value blocks; zero or negative lets the edit through.
if(TNap[1] > 0) { ShowM("Po wystawieniu faktury sprzedaży nie można poprawiać!", "Karty drogowe", 0, 3); result = false; }
        }
        public void A11()
        {
									TNap = ReadField2("id", "id_mg_sprzedaz");
if(TNap[1] > 0) { ShowM("Po wystawieniu faktury sprzedaży nie można kasować!", "Karty drogowe", 0, 3); result = false; }
        }

    }
}
