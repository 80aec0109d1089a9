/*
 * Prints a heading and three labelled text blocks read from DF under "bylo_formalne",
 * "jest_formalne" and "powod_formalne" through LineMove, DruP and DruY. Only when DF["sa_pozycje"]
 * is false does it then add a block of signature rows, with an A71 call before and after it.
 */
using QualaTro.Algor;
using System.Drawing.Printing;

namespace QualaTro.Report.M1.FaktRtfy
{
    public partial class GFAKTURARTF
    {
        public void A61()
        {

            nagl = true;
            druk_formalne = false; 
            // The second LineMove argument varies (1, 2 or 3) before each label.
            LineMove(1, 1); DruP("v04", "Zmiany formalne:");
            LineMove(1, 2); DruP("v03", "Było"); LineMove(1, 2); DruY("v04", DF["bylo_formalne"]);
            LineMove(1, 2); DruP("v03", "Winno być"); LineMove(1, 2); DruY("v04", DF["jest_formalne"]);
            LineMove(1, 3); DruP("v03", "Przyczyna korekty"); LineMove(1, 2); DruY("v04", DF["powod_formalne"]);
            LineMove(1, 2); if (!DF["sa_pozycje"])
            {
                LineMove(1, 2);
                // abcNADRUK is set to "B" here and "C" after the rows, each just before an A71
                // call.
                abcNADRUK="B";  
                A71();
                // Four "u04" rows with only empty cells come before the names.
                DruP ("u04","","","","");DruP ("u04","","","","");DruP ("u04","","","","");DruP ("u04","","","","");
                DruP("u04", "", "", "                                  ", DF["nazwisko_sporzadzil"], DF["nazwisko"]);
                DruP("u04", "", DF["podpis_nabywca0"], DF["podpis_sporzadzil0"], DF["podpis_sprzedawca0"]);
                DruP("u04", "", DF["podpis_nabywca1"], DF["podpis_sporzadzil1"], DF["podpis_sprzedawca1"]);
                // The last two signature rows leave the middle column empty.
                DruP("u04", "", DF["podpis_nabywca2"], "", DF["podpis_sprzedawca2"]);
                DruP("u04", "", DF["podpis_nabywca3"], "", DF["podpis_sprzedawca3"]);
                abcNADRUK = "C"; A71(); 
            }
        }
    }
}
