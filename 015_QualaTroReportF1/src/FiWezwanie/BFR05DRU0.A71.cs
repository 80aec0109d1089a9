/*
 * Prints, for each of two passes, every NADRUK row whose column 2 equals abcNADRUK, filling the
 * placeholders in its column 3 text with person, phone, account and date, and choosing the print
 * style from column 4.
 */
namespace QualaTro.Report.F1.FiWezwanie
{
    public partial class BFR05DRU0 : QualaTro.Algor.ReportBase
    {
        public void A71()
        {
            // druk1 stays false when no row matches, so it records whether anything was printed.
            this.druk1 = false;
            this.ilREK = this.DTVCount("NADRUK", 2, "==", this.abcNADRUK);
            if (this.ilREK > 0)
            {
                // The full set of lines is emitted twice, for k equal to 0 and then 1, each pass
                // starting with AutoMin(k).
                for (int k = 0; k < 2; k++)
                {
                    this.AutoMin(k);
                    for (int r = 1; r <= this.ilREK; r++)
                    {
                        // r is 1-based and picks the r-th matching row's key, up to the counted
                        // ilREK.
                        this.keyVn = this.DTVReadKeyV("NADRUK", r, 2, "==", this.abcNADRUK);
                        this.tekst = this.DTVRead("NADRUK", this.keyVn, 3);
                        this.tekst = this.Replace(this.tekst, "<<osoba>>", this.Osoba[0]);
                        this.tekst = this.Replace(this.tekst, "<<osoba_tel>>", this.Osoba[1]);
                        this.tekst = this.Replace(this.tekst, "<<kontob>>", this.kontob);
                        this.tekst = this.Replace(this.tekst, "<<data>>", this.ToString(this.Format(this.dzien, "dd.MM.yyyy")));
                        this.bold = this.DTVRead("NADRUK", this.keyVn, 4);
                        // Zero in column 4 selects style n01; any other value selects n02.
                        if (this.bold == 0)
                        {
                            this.DruP("n01", this.tekst);
                        }
                        else {
                            this.DruP("n02", this.tekst);
                        }
                    }
                }
                this.druk1 = true;
            }

            return;
        }
    }
}
