/*
 * Draws the page header of a monthly parking-subscription summary: company lines, the title, the
 * reporting period, an attachment number, the page number, an optional selection block and a
 * two-row column header. Which period text and attachment number appear depends on whether the
 * start (amc, arok) and end (bmc, brok) month and year match.
 */
namespace QualaTro.Report.M1.MgStrefa
{
    #region Using Directives

    using QualaTro.Algor;

    #endregion

    /// <summary>
    /// The m g strefas 2.
    /// </summary>
    public partial class MGSTREFAS2 : ReportBase
    {
        #region Public Methods and Operators

        /// <summary>
        /// The a 91.
        /// </summary>
        public void A91()
        {
            this.Draw("STR", this.TFirma[0], "Verdana", 10, 0, 0, 0, 0, 5, 10, 0);
            this.Draw("STR", this.TFirma[1], "Verdana", 10, 0, 0, 0, 0, 5, 14, 0);
            this.Draw("STR", this.TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 18, 0);
            this.Draw("STR", this.TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 22, 0);
            this.Draw("STR", "Zestawienie abonamentów postojowych miesięcznych wystawionych na podstawie pkt. x.x", "Verdana", 
                11, 1, 0, 0, 0, 15, 30, 0);
            this.Draw("STR", "Uchwały Nr xx/xx/xx Rady Miasta Wzorcowa z dnia xx xx 2010 r.", "Verdana", 11, 1, 0, 0, 0, 25, 35, 0);
            // One month gives a single month-year at x 90. A range within one year or across years
            // gives "start - end" at x 70.
            if (this.arok == this.brok)
            {
                if (this.amc == this.bmc)
                {
                    this.Draw("STR", this.MiesiacRok(this.amc, this.arok), "Verdana", 11, 1, 0, 0, 0, 90, 40, 0);
                }
                else
                {
                    this.Draw(
                        "STR", this.MiesiacRok(this.amc, this.arok) + " - " + this.MiesiacRok(this.bmc, this.brok), 
                        "Verdana", 
                        11, 
                        1, 
                        0, 
                        0, 
                        0, 
                        70, 
                        40, 
                        0);
                }
            }
            else
            {
                this.Draw(
                    "STR", 
                    this.MiesiacRok(this.amc, this.arok) + " - " + this.MiesiacRok(this.bmc, this.brok), 
                    "Verdana", 
                    11, 
                    1, 
                    0, 
                    0, 
                    0, 
                    70, 
                    40, 
                    0);
            }

            // The attachment number is drawn only when both years match. Across years no
            // attachment number appears.
            if (this.arok == this.brok)
            {
                if (this.amc == this.bmc)
                {
                    // Builds a yyyymm key, e.g. year 2009, month 3 gives "2009" + "03" = "200903".
                    // Without the zero padding this would be "20093", and the numeric comparison
                    // below would be wrong.
                    this.rok_mc = this.ToString(this.arok) + this.ToString(this.PadLeft(this.amc, 2, "0"));
                    // 200903 < 201001, so the fixed "xx" is used. Keys from 201001 on take the
                    // value of xx.
                    if (this.ToInt(this.rok_mc) < 201001)
                    {
                        this.nr_m = "xx";
                    }
                    else
                    {
                        this.nr_m = this.xx;
                    }

                    this.Draw("STR", "Załącznik nr " + this.nr_m, "Verdana", 12, 0, 0, 0, 0, 180, 5, 0);
                }
                else
                {
                    // A range within one year picks the number from the start month alone, and
                    // draws it further left, at x 170.
                    this.rok_mc = this.ToString(this.arok) + this.ToString(this.PadLeft(this.amc, 2, "0"));
                    if (this.ToInt(this.rok_mc) < 201001)
                    {
                        this.nr_n = "xx";
                    }
                    else
                    {
                        this.nr_n = this.xx;
                    }

                    this.Draw("STR", "Załącznik nr " + this.nr_n, "Verdana", 12, 0, 0, 0, 0, 170, 5, 0);
                }
            }

            this.Draw("STR", this.TFirma[6], "Verdana", 10, 0, 0, 0, 0, 170, 10, 0);
            this.Draw("STR", this.TFirma[7], "Verdana", 10, 0, 0, 0, 0, 210, 15, 0);
            this.Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 185, 20, 0);
            this.LineMove(1, 45);
            if (this.selekcja)
            {
                // The selection block is printed once. Clearing the flag makes later calls skip
                // it.
                this.DruSel();
                this.selekcja = false;
            }

            // The two DruP calls give the first and second lines of the column captions.
            this.DruP(new[] { "p21", "Rodzaj    ", "Ilość", "Cena       ", "Wartość  ", "Wartość     " });
            this.DruP(new[] { "p22", "abonamentu", "sztuk", "jednostkowa", "sprzedaży", "sprz. z rab." });
        }

        #endregion
    }
}
