/*
 * Prints the closing block of a yearly report: an hours row and a days row, each with a total and
 * thirteen column values from TsumGR and TsumDR, framed by blank p06 rows, then two p01 rows of
 * vacation-hour figures. Before printing those rows it derives THarUr[10] and THarUr[11]. It reads
 * shared fields (mcx, TsumGR, TsumDR, sumDR0, THarUr, p04L) that other members of the class fill.
 */
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrBzMc
{
    public partial class BZROK : ReportBase
    {
        public void A02()
        {
            // When mcx is below 12, the p02 and p03 templates are shifted by 12 - mcx; for
            // example, mcx 9 moves each by 3.
            if ((mcx < 12))
            {
                LineMove(12 - mcx, "p02");
                LineMove(12 - mcx, "p03");
            }
            
            LineDru("p02", 1, 0, "p02", 1, -26, 1);
            LineDru("p02", 2, 0, "p02", 2, -26, 1);
            LineDru("p02", 33, 0, "p02", 33, -26, 1);
            LineMove(-1, "p06");
            DruP("p06", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            DruP("p04", "", "Roczny", "", "", "", "godz ", "", TsumGR[0], "", "", "", "Liczba godzin", "", "", "", "", THarUr[3], "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "",
                TsumGR[1], TsumGR[2], TsumGR[3], TsumGR[4], TsumGR[5], TsumGR[6], TsumGR[7], TsumGR[8], TsumGR[9], TsumGR[10], TsumGR[11], TsumGR[12], TsumGR[13]);
            // Sets p04L for columns 34–46 from TsumDR[1..13] (i=34 reads TsumDR[1]): 0 when the
            // day count is zero, otherwise 4. These flags affect only the days row and are cleared
            // right after it.
            for (int i = 34; i < 47; i++)
            {
                p04L[i] = ((TsumDR[((i - 33))] == 0) ? 0 : 4);
            }

            DruP("p04", "", "czas pracy", "", "", "", "dni  ", "", sumDR0, "", "", "", "nauki młodocianego", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "",
                TsumDR[1], TsumDR[2], TsumDR[3], TsumDR[4], TsumDR[5], TsumDR[6], TsumDR[7], TsumDR[8], TsumDR[9], TsumDR[10], TsumDR[11], TsumDR[12], TsumDR[13]);
            for (int i = 34; i < 47; i++)
            {
                p04L[i] = 0;
            }

            LineMove(-1, "p06");
            DruP("p06", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            // Hours used come from TsumGR[7]; the remaining hours are THarUr[4] + THarUr[5] -
            // THarUr[10], so 20 + 26 - 8 gives 38. Both results are stored back as strings.
            THarUr[10] = ToString(ToDecimal(TsumGR[7]));
            THarUr[11] = ToString(ToDecimal(THarUr[4]) + ToDecimal(THarUr[5]) - ToDecimal(THarUr[10]));

            LineMove(2, 1);
            DruP("p01", "", "Urlop wypoczynkowy w godz.:", "", "", "", "", "", "", "", "", "Zaległy", "", "", THarUr[4], "", "", "", "", "", "Podstawowy", "", "", "", THarUr[6], "", "", "", "Dodatkowy", "", "", "", THarUr[8], "", "", "", "", "", "", "", "Wykorzystany", "", "", "", THarUr[10]);
            DruP("p01", "", "", "", "", "", "", "", "", "", "", "Bieżący", "", "", THarUr[5], "", "", "", "", "", "Podstawowy", "", "", "", THarUr[7], "", "", "", "Dodatkowy", "", "", "", THarUr[9], "", "", "", "", "", "Pozostało na 31.12 do wykorzystania", "", "", "", "", "", THarUr[11]);
        }
    }
}
