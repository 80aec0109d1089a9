/*
 * Prints the text lines of every NADRUK record whose column 2 equals abcNADRUK, running through
 * the whole list twice, filling placeholders in each line and choosing one of two print styles per
 * line.
 */
using QualaTro.Algor;
using QualaTro.Report;
using QualaTro.Report.F1;

namespace QualaTro.Report.F1.FiWezwanieEuro
{
	public partial class WEZWFAKTODSW : ReportBase
	{

		public void A71()
		{
            // Stays false when no record matches, so afterwards it tells whether anything was
            // printed.
            druk1 = false;
            // ----- lista faktur -----
            this.ilREK = DTVCount("NADRUK", 2, "==", abcNADRUK);

            if ((this.ilREK > 0))
            {
                // The full list is printed once per pass, with pass index 0 then 1 handed to
                // AutoMin first.
                for (int ndruk = 0; ndruk < 2; ndruk++)
                {
                    AutoMin(ndruk);
                    // Record positions count from 1 up to ilREK inclusive.
                    for(int i=1; i<=this.ilREK; i++)
                    {
                        // NADRUK-i
                        this.keyVn = DTVReadKeyV("NADRUK", i, 2, "==", abcNADRUK);
                        this.tekst = DTVRead("NADRUK",this.keyVn,3);

                        this.tekst = Replace(this.tekst, "<<osoba>>", Osoba[0]);
                        this.tekst = Replace(this.tekst, "<<osoba_tel>>", Osoba[1]);
                        this.tekst = Replace(this.tekst, "<<kontob>>", this.kontob);

                        // ----- d_raportu -----
                        if (!IsEmpty(this.d_raportu))
                        {
                            // The report date wins, and an empty one falls back to dzien.
                            this.tekst = Replace(this.tekst, "<<data>>", ToString(Format(this.d_raportu, "dd.MM.yyyy")));
                        }
                        else
                        {
                            this.tekst = Replace(this.tekst, "<<data>>", ToString(Format(this.dzien, "dd.MM.yyyy")));
                        }
                        this.tekst = Replace(this.tekst, "<<data_wlasna>>", ToString(Format(this.d_wlasna, "dd.MM.yyyy")));

                        bold = DTVRead("NADRUK",this.keyVn,4);

                        // Column 4 equal to zero picks style n01, and any other value picks n02.
                        if(bold == 0)
                        {
                            DruP("n01", this.tekst);
                        }
                        else
                        {
                            DruP("n02", this.tekst);

                        }
                    }
                }
                // Set only after both passes have finished.
                druk1 = true;
            }
		}

	}
}
