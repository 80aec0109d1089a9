/*
 * Reads the current record's id and, if it is not empty and ShowM returns 6, sets pef_xml and runs
 * BSEFAK1E with a mode chosen by the panel name.
 */
using System.Data.OleDb;
namespace QualaTro.Algor.M1.SprzFunkcje
{
    public class BSEFAK1XML : AlgorBase
    {
        public void A00()
        {
            T1 = ReadField(new string[] { "id" });
            pn = PanelName();
            if (!IsEmpty(T1[0]))
            {
                k = ShowM("Czy utworzyć plik xml?", "E-FAKTURY", 4, 1);
                if (k == 6)
                {
                    // Set before RunAlgor, and left true even when no panel name below matches.
                    pef_xml = true;
                    // SEFAK1, SEORD1, SEAVZ1, SEPOT1 and SENOT1 give modes 0 to 4; any other name
                    // runs nothing.
                    if (pn == "SEFAK1")
                    {
                        RunAlgor("BSEFAK1E", 0);
                        return;
                    }
                    if (pn == "SEORD1")
                    {
                        RunAlgor("BSEFAK1E", 1);
                        return;
                    }
                    if (pn == "SEAVZ1")
                    {
                        RunAlgor("BSEFAK1E", 2);
                        return;
                    }
                    if (pn == "SEPOT1")
                    {
                        RunAlgor("BSEFAK1E", 3);
                        return;
                    }
                    if (pn == "SENOT1")
                    {
                        RunAlgor("BSEFAK1E", 4);
                    }
                }
            }
        }
    }
}
