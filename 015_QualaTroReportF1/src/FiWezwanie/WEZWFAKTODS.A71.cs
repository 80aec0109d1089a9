/*
 * Prints the NADRUK text rows whose column 2 equals abcNADRUK in two passes. Each row's text has
 * its contact, account and date placeholders filled in, then goes out in style n01 or n02. druk1
 * records whether any row matched.
 */
using System.Drawing.Printing;
using System.Dynamic;

namespace QualaTro.Report.F1.FiWezwanie
{
    /// <summary>
    /// Wezwanie do zapłaty faktury
    /// </summary>
    public partial class WEZWFAKTODS : QualaTro.Algor.ReportBase
    {
        public void A71()
        {
            // druk1 stays false when no row matches, as the else branch returns without setting
            // it.
            druk1 = false;
            ilREK = DTVCount("NADRUK", 2, "==", abcNADRUK);
            if (ilREK > 0)
            {
                // AutoMin gets the pass index, 0 and then 1, before each pass prints its rows.
                for (int aa = 0; aa < 2; aa++)
                {
                    AutoMin(aa);
                    for (int i = 1; i <= ilREK; i++)
                    {
                        // Row indexes are 1-based, running from 1 through ilREK.
                        keyVn= DTVReadKeyV("NADRUK", i, 2, "==", abcNADRUK);
                        tekst=DTVRead("NADRUK", keyVn, 3);

                        tekst=        Replace(tekst, "<<osoba>>", Osoba[0]);
                        tekst=        Replace(tekst, "<<osoba_tel>>", Osoba[1]);

                       tekst=  Replace(tekst, "<<kontob>>", kontob);

                        // The report date d_raportu takes priority, and dzien is used only when it
                        // is empty.
                        if (!IsEmpty(d_raportu))
                            tekst=  Replace(tekst, "<<data>>", ToString(Format(d_raportu, "dd.MM.yyyy")));
                        else
                            tekst=  Replace(tekst, "<<data>>", ToString(Format(dzien, "dd.MM.yyyy")));
                         
                        tekst=  Replace(tekst, "<<data_wlasna>>", ToString(Format(d_wlasna, "dd.MM.yyyy")));
                        bold = DTVRead("NADRUK", keyVn, 4) ;
                        // A column 4 value of 0 selects style n01, and any other value selects
                        // n02.
                        if ((bool)(bold == 0))
                            DruP("n01", tekst);
                        else
                            DruP("n02", tekst);
                    }
                }
                druk1 =true;
                return;
            }
            else

                return;
        }
    }
}
