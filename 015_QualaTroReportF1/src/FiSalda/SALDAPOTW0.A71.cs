/*
 * Prints every NADRUK row whose column 2 equals abcNADRUK, filling placeholders in the column 3
 * text and choosing a print style from column 4. The set is printed twice, and druk1 records
 * whether anything was printed.
 */
using QualaTro.Algor;



namespace QualaTro.Report.F1.FiSalda
{
public partial class SALDAPOTW0 : ReportBase
{
   public void A71()
   {
      // druk1 becomes true only when at least one matching row exists.
      druk1 = false;
      ilREK = DTVCount("NADRUK", 2, "==", abcNADRUK);
      if (ilREK > 0)
                     {
                // Two passes, xtx 0 and 1, each preceded by AutoMin.
                for (int xtx = 0; xtx < 2; xtx++)
                  {
                     AutoMin(xtx);
                  for (int I = 1; I <= ilREK; I++)
                     {
                        keyVn = DTVReadKeyV("NADRUK", I, 2, "==", abcNADRUK);
                        tekst = DTVRead("NADRUK", keyVn, 3);
                        tekst = Replace(tekst, "<<osoba>>", Osoba[0]);
                        tekst = Replace(tekst, "<<osoba_tel>>", Osoba[1]);
                        tekst = Replace(tekst, "<<kontob>>", kontob);
 
                        // d_raportu fills <<data>> when set, otherwise dzien.
                        if (!(IsEmpty(d_raportu)))
                        {
                            tekst = Replace(tekst, "<<data>>", ToString(Format(d_raportu, "dd.MM.yyyy")));
                        }
                        else
                        {
                            tekst = Replace(tekst, "<<data>>", ToString(Format(dzien, "dd.MM.yyyy")));
                        }
                        bold = DTVRead("NADRUK", keyVn, 4);
                        // 0 prints with n01, any other value with n02.
                        if (bold == 0)
                        {
                            DruP("n01", tekst); 
                        }
                        else
                        {
                            DruP("n02", tekst);
                        }
                     }
                  }
                  druk1 = true;
                  }
   }
}
}
