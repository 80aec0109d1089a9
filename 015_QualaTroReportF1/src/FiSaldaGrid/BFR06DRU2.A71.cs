/*
 * Prints the NADRUK rows whose column 2 equals abcNADRUK twice, filling placeholders and choosing
 * a style for each row.
 */
using QualaTro.Algor;
using System;

namespace QualaTro.Report.F1.FiSaldaGrid
{
  public partial class BFR06DRU2 : ReportBase
  {
    public void A71()
    {
      // druk1 stays false when no rows match.
      this.druk1 = (object) false;
      this.ilREK = this.DTVCount("NADRUK", 2, "==", this.abcNADRUK);
      if (this.ilREK > 0)
      {
        // Each pass calls AutoMin with its index, then prints every matching row.
        for (int index = 0; index < 2; ++index)
        {
          this.AutoMin(index);
          for (int by = 1; by <= this.ilREK; ++by)
          {
            // by runs from 1 to the count from DTVCount and picks the by-th matching row.
            this.keyVn = this.DTVReadKeyV("NADRUK", by, 2, "==", this.abcNADRUK);
            this.tekst = this.DTVRead("NADRUK", this.keyVn, 3);
            this.tekst = this.Replace(this.tekst, "<<osoba>>", this.Osoba[0]);
            this.tekst = this.Replace(this.tekst, "<<osoba_tel>>", this.Osoba[1]);
            this.tekst = this.Replace(this.tekst, "<<kontob>>", this.kontob);
            this.tekst = this.Replace(this.tekst, "<<data>>", this.ToString(this.Format(this.dzien, "dd.MM.yyyy")));
            this.bold = this.DTVRead("NADRUK", this.keyVn, 4);
            // Column 4 equal to zero selects style n01; any other value selects n02.
            if (this.bold == 0)
              this.DruP("n01", this.tekst);
            else
              this.DruP("n02", this.tekst);
          }
        }
        this.druk1 = (object) true;
      }
    }
  }
}
