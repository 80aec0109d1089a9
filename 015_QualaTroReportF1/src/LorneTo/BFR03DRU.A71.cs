/*
 * Prints the NADRUK rows whose column 2 matches abcNADRUK twice, filling placeholders with
 * contact, remarks and a dd.MM.yyyy date; druk1 ends true only when at least one row matched.
 */
using QualaTro.Report.F1.LorneTo;
using QualaTro.Algor;

namespace QualaTro.Report.F1.LorneTo
{
  public partial class BFR03DRU : ReportBase
  {
    public void A71() 
    {
      druk1 = false;
      ilREK = DTVCount("NADRUK", 2, "==", abcNADRUK);

      if (ilREK > 0)
      {
        for (int porcja = 0; porcja < 2; porcja++) // Make 2 copies
        {
          // AutoMin receives the pass index, 0 or 1.
          AutoMin(porcja);
          for (int i = 1; i <= ilREK; i++)
          {
            keyVn = DTVReadKeyV("NADRUK", i, 2, "==", abcNADRUK);
            tekst = DTVRead("NADRUK", keyVn, 3);
            tekst = Replace(tekst, "<<osoba>>", Osoba[0]);
            tekst = Replace(tekst, "<<telefon>>", Osoba[1]);
            tekst = Replace(tekst, "<<uwagi>>", Kont[11]);
            tekst = Replace(tekst, "<<data>>", Format(Kont[10], "dd.MM.yyyy"));
            bold = DTVRead("NADRUK", keyVn, 4);
            // A zero in column 4 prints the line with n01; any other value uses n02.
            if (bold == 0) DruP("n01", tekst);
            else           DruP("n02", tekst);
          }
        }
        druk1 = true;
      }
    }
  }
}
