/*
 * Runs the WPROZNICE report: algorithm steps 90 and 91, then a header, then a sort over "t". If
 * the sort leaves the counter at zero, it prints a no-inventory-differences notice and a signature
 * block. It then applies FormatDot with -2 to fields p03, p05 and p07 for each number from 6 to 9.
 */
namespace QualaTro.Report.W1.WpInw
{
    using QualaTro.Algor;
    using System.Data.OleDb;
    using System.Runtime.CompilerServices;

    public partial class WPROZNICE : ReportBase
    {


        public void A00()
        {
            // Set first, because every following call takes the report name as its key.
            this.raport = "WPROZNICE";
            /////////////////////////////////////////////////////////// Algorytm numer 0 - początek / 

            this.RunAlgor(this.raport, 90);
            this.RunAlgor(this.raport, 91);
            this.Header(this.raport, 91);

            // Zeroed here, so the check below reads zero unless SqlSorti changes it.
            this.lp = 0;
            this.t2 = this.SqlZerujT(this.t2);
            // Both tables start fresh from Tabl(0) before SqlSorti receives them.
            this.TOrder = Tabl(0);
            this.TKumul = Tabl(0);
            this.SqlSorti("t", this.TOrder, this.TKumul);
            if (this.lp == 0)
            {
                this.LineMove(2, "s01");
                this.DruP(new string[6] { "s01", "", "Brak różnic inwentaryzacyjnych", "", "", "" });
                this.LineMove(2, "s01");
                // Each caption column here lines up with a dotted line in the row below.
                this.DruP(new string[8] { "s01", "", "Podpis osoby rozliczającej","", "", "", "Podpis osoby materialnie odpowiedzialnej", "" });
                this.DruP(new string[8] { "s01", "", " ", ". . . . . . . . . . . . . . . . . . . .", "", "", ". . . . . . . . . . . . . . . . . . . . .", " " });
            }


            /////// 
            this.FormatDot("p03", 6, -2);
            this.FormatDot("p05", 6, -2);
            this.FormatDot("p07", 6, -2);

            // The same three fields repeat for each number; only the second argument changes.
            this.FormatDot("p03", 7, -2);
            this.FormatDot("p05", 7, -2);
            this.FormatDot("p07", 7, -2);

            this.FormatDot("p03", 8, -2);
            this.FormatDot("p05", 8, -2);
            this.FormatDot("p07", 8, -2);

            this.FormatDot("p03", 9, -2);
            this.FormatDot("p05", 9, -2);
            this.FormatDot("p07", 9, -2);
        } // end A00  

        /////////////////////////////////////////////////////////////

    }	 // end class WPROZNICE  
}        // end namespace 
