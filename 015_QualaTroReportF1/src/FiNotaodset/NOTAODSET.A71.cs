/*
 * Prints the NADRUK text rows whose column 2 equals abcNADRUK. For each matching row it reads the
 * template text from column 3, fills in placeholders for contact person, phone, account, dates and
 * a day count, then prints it with a style chosen by column 4. druk1 reports whether any rows were
 * printed.
 */
#pragma warning disable 1591

namespace QualaTro.Report.F1.FiNotaodset
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Dynamic;
    using global::System.Linq;
    using global::System.Text;
    using QualaTro.Algor;
    
    public partial class NOTAODSET : ReportBase
    {
        
        public void A71()
        {
            // druk1 stays false when no rows match, because the print block is skipped.
            druk1 = false;
            this.ilREK = this.DTVCount("NADRUK", 2, "==", this.abcNADRUK);
            if ((this.ilREK > 0))
            {
                int ix;
                // There are two passes, ix 0 then 1, each preceded by AutoMin(ix). Every matching
                // row is printed once per pass, so three matching rows give six printed lines.
                for (ix = 0; (ix <= 1); ix = (ix + 1))
                {
                    this.AutoMin(ix);
                    int x = 1;
                    while ((x <= this.ilREK))
                    {
                        // x is a 1-based position among the matching rows, turned into the row key
                        // used for the column reads below.
                        this.keyVn = this.DTVReadKeyV("NADRUK", x, 2, "==", this.abcNADRUK);
                        this.tekst = this.DTVRead("NADRUK", this.keyVn, 3);
                        this.tekst = this.Replace(this.tekst, "<<osoba>>", this.Osoba[0]);
                        this.tekst = this.Replace(this.tekst, "<<osoba_tel>>", this.Osoba[1]);
                        this.tekst = this.Replace(this.tekst, "<<kontob>>", this.kontob);
                        this.tekst = this.Replace(this.tekst, "<<termin>>", this.ToString(this.Format(this.d_raportu, "dd.MM.yyyy")));
                        // <<data>> falls back to dzien when d_raportu is empty.
                        if (!this.IsEmpty(this.d_raportu))
                        {
                            this.tekst = this.Replace(this.tekst, "<<data>>", this.ToString(this.Format(this.d_raportu, "dd.MM.yyyy")));
                        }
                        else
                        {
                            this.tekst = this.Replace(this.tekst, "<<data>>", this.ToString(this.Format(this.dzien, "dd.MM.yyyy")));
                        }
                        this.tekst = this.Replace(this.tekst, "<<iledni>>", this.ToString(this.iledni));
                        this.bold = this.DTVRead("NADRUK", this.keyVn, 4);
                        // A column 4 value of 0 selects style n01, and any other value selects
                        // n02.
                        if ((this.bold == 0))
                        {
                            this.DruP("n01", this.tekst);
                        }
                        else
                        {
                            this.DruP("n02", this.tekst);
                        }
                        x = (x + 1);
                    }
                }
                druk1 = true;
            }
        }
    }
}

#pragma warning restore 1591
