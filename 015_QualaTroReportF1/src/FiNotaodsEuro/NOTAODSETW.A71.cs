/*
 * Prints the NADRUK text rows whose column 2 equals abcNADRUK, filling the placeholders in each
 * row with the person, phone, account, date and day-count values, and styling each row by its
 * column 4 flag; the rows are printed in two passes.
 */
using System.Security.Cryptography;

using QualaTro.Algor;

namespace QualaTro.Report.F1.FiNotaodsEuro
{
    public partial class NOTAODSETW : ReportBase
    {
        public void A71()
        {
            // Stays false when no row matches, so druk1 shows whether anything was printed.
            druk1 = false;

            ilREK = DTVCount("NADRUK", 2, "==", abcNADRUK);
            if (ilREK > 0)
            {
                // The full set of rows is printed twice, and AutoMin is called with 0, then 1,
                // before each pass.
                for (int j = 0; j < 2; j++)
                {
                    AutoMin(j);
                    for (int i = 1; i <= ilREK; i++)
                    {
                        // Matches are read by 1-based position, from 1 to ilREK.
                        keyVn = DTVReadKeyV("NADRUK", i, 2, "==", abcNADRUK);
                        tekst = DTVRead("NADRUK", keyVn, 3);
                        tekst = Replace(tekst, "<<osoba>>", Osoba[0]);
                        tekst = Replace(tekst, "<<osoba_tel>>", Osoba[1]);
                        tekst = Replace(tekst, "<<kontob>>", kontob);
                        // d_raportu is used when set; otherwise the date falls back to dzien.
                        if (!IsEmpty(d_raportu))
                            tekst = Replace(tekst, "<<data>>", ToString(Format(d_raportu, "dd.MM.yyyy")));
                        else
                            tekst = Replace(tekst, "<<data>>", ToString(Format(dzien, "dd.MM.yyyy")));

                        tekst = Replace(tekst, "<<iledni>>", ToString(iledni));
                        bold = DTVRead("NADRUK", keyVn, 4);
                        // Zero selects style n01, and any other value selects n02.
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
