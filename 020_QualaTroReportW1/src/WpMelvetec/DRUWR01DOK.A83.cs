/*
 * Prints a closing block of two to four columns, chosen by TDane[18]: two value rows from TDane
 * (starting at indexes 19 and 23), then one caption under each column.
 */
using QualaTro.Algor;

namespace QualaTro.Report.W1.WpMelvetec
{
    public partial class DRUWR01DOK : ReportBase
    {
        public void A83()
        {
            // Shared caption for the last row; firm "WPK" gets the shorter text.
            string nip = "Podpis i data";
            if (idfirm == "WPK")
                nip = "Podpis";
           
            // With 4 columns, TDane[19..22] and TDane[23..26] are used; any other value but 3,
            // e.g. 0, gives two columns.
            if (TDane[18] == 4)
            {
                LineMoveAwans(1, "q04");
                LineMin(5, "q04");
                LineMove(2, "q04");
                DruP("q04", TDane[19], TDane[20], TDane[21], TDane[22]);
                LineMove(1, "q04");
                DruP("q04", TDane[23], TDane[24], TDane[25], TDane[26]);
                DruP("q04", nip, nip, nip, nip);
            }
            else if (TDane[18] == 3)
            {
                // Unlike the other branches, this skips LineMoveAwans.
                LineMin(5, "q03");
                LineMove(2, "q03");
                DruP("q03", TDane[19], TDane[20], TDane[21]);
                LineMove(1, "q03");
                DruP("q03", TDane[23], TDane[24], TDane[25]);
                DruP("q03", nip, nip, nip);
            }
            else
            {
                LineMoveAwans(1, "q02");
                LineMin(5, "q02");
                LineMove(2, "q02");
                DruP("q02", TDane[19], TDane[20]);
                LineMove(1, "q02");
                DruP("q02", TDane[23], TDane[24]);
                DruP("q02", nip, nip);
            }
        }
    }
}
