/*
 * Saves a view keyed by the first value ReadField(id) returns, as a string.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MelvaRia
{
    public class MSLINKROPKIKK : Eden.Algor.AlgorBase
    {
        public void A19()
        {
            TG = ReadField(id);
            SaveView(":MSLINKROPKIKK", ToString(TG[0]));
        }
    }
}
