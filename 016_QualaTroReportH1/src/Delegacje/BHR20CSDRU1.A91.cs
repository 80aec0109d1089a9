/*
 * Fills in the titles and flags of a trip-settlement report from fields of T1, runs the NAGLOWEK0
 * algorithm, and then prints the trip details and the column headings of the settlement table.
 */
namespace QualaTro.Report.H1.Delegacje
{
    using QualaTro.Algor;
    
    
    public partial class BHR20CSDRU1 : ReportBase
    {
        
        public void A91()
        {
            this.raport_strona = false;
            this.raport_move = true;
            this.raport_nazwa = "Rozliczenie delegacji";
            // The number is T1[0] and T1[1] joined by a slash, so 7 and 3 give " numer 7/3".
            this.raport_nazwa_rm1 = " numer " + this.ToString(this.T1[0]) + "/" + this.ToString(this.T1[1]);
            this.raport_nazwa_rm2 = "Data rozliczenia:" + this.T1[13];
            this.raport_selekcja = true;
            this.RunAlgor("NAGLOWEK0");
            this.LineMove(1, "n03");
            this.DruP("n01", "Projekt        ", this.T1[16], "");
            this.DruP("n03", "Data delegacji ", this.T1[2], "");
            // Index 4 comes before index 3, with one space between them.
            this.DruP("n03", "Delegowany:", this.T1[4] + " " + this.T1[3], "");
            this.DruP("n03", "Stanowisko:", this.T1[5], "");
            this.DruP("n03", "Miejsce podróży:", this.T1[6], "");
            this.DruP("n03", "Cel podróży:", this.T1[7], "");
            this.DruP("n03", "Data od:", this.T1[8], "");
            this.DruP("n03", "Data do:", this.T1[9], "");
            this.DruP("n03", "", "", "");
            // Steps back one line before n02 is printed and forward again afterwards.
            this.LineMove(-1, "n03");
            this.DruP("n02");
            this.LineMove(1, "n03");
            this.DruP("m01", "Rozliczenie", "", "");
            // These are the five column headings for the rows that follow.
            this.DruP("p01", "Kraj", "Opis", "Wartość", "Waluta", "Uwagi  ");
        }
    }
}
