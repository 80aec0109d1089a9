/*
 * Prints every NADRUK row whose column 2 matches abcNADRUK twice, with person, phone, kontob and
 * date placeholders filled in, and sets druk1 to show whether anything was printed.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiSaldaGrid
{
    public partial class BFR06DRU1 : ReportBase
    {
        public void A71()
        {
            // Stays false when no row matches.
            druk1 = false;

            ilREK = DTVCount("NADRUK", 2, "=="/*равно*/, abcNADRUK);
            if (ilREK > 0)
            {
                // Two passes, each preceded by AutoMin with the pass index.
                for (int i = 0; i < 2; i++)
                {
                    AutoMin(i);
                    // Row indexes run from 1 through ilREK inclusive.
                    for (int j = 1; j <= ilREK; j++)
                    {
                        keyVn = DTVReadKeyV("NADRUK", j, 2, "=="/*равно*/, abcNADRUK);
                        tekst = DTVRead("NADRUK", keyVn, 3);
                        tekst = Replace(tekst, "<<osoba>>", Osoba[0]);
                        tekst = Replace(tekst, "<<osoba_tel>>", Osoba[1]);
                        tekst = Replace(tekst, "<<kontob>>", kontob);
                        tekst = Replace(tekst, "<<data>>", ToString(Format(dzien, "dd.MM.yyyy")));
                        bold = DTVRead("NADRUK", keyVn, 4);
                        // Column 4 picks the style: 0 prints with n01, anything else with n02.
                        if (bold == 0)
                            DruP("n01", tekst);
                        else
                            DruP("n02", tekst);
                    }
                }
                druk1 = true;
            }
        }
    }
}
