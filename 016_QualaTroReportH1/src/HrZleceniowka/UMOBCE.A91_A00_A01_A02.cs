/*
 * Builds a list of external contracts in three steps. A91 sets the report flags and title, runs
 * the NAGLOWEK0 algorithm and prints a two-row column header. A00 registers the hideable columns,
 * runs selection, and then sorts the rows read from "t". A01 prints one numbered row per record.
 */
using System.Dynamic;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;
using QualaTro.Report.H1;

namespace QualaTro.Report.H1.HrZleceniowka
{
    public partial class UMOBCE : ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie umów obcych";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0", 0);
            // Captions pair by position with the p22 row below, so "Data" over "do" forms one
            // column label.
            DruP("p21", "Lp.", "Z", "Numer", "Nazwisko i imię", "Pesel", "Miejsce", "Rodz",
                "Nr   ", "  ", "Data", "           ", "Brutto", "Stawka   ", "Kod   ", "Um   ");
            DruP("p22", "   ", "P", "     ", "               ", "     ", "pracy  ", "um. ",
                "umowy", "od", "do  ", "rozwiązania", "mc    ", "godzinowa", "ubezp.", "ozus.");
        }

        public void A00()
        {
            // The third argument differs per column: false for Pesel, workplace, insurance code
            // and the ozus flag, true for the rest.
            ColumnHide("p00,P00", "Lp", true);
            ColumnHide("p01,P01", "Z/P", true);
            ColumnHide("p02,P02", "Numer", true);
            ColumnHide("p03,P03", "Nazwisko i imię", true);
            ColumnHide("p04,P04", "Pesel", false);
            ColumnHide("p05,P05", "Miejsce pracy", false);
            ColumnHide("p06,P06", "Rodzaj umowy", true);
            ColumnHide("p07,P07", "Numer umowy", true);
            ColumnHide("p08,P08", "Data od", true);
            ColumnHide("p09,P09", "Data do", true);
            ColumnHide("p10,P10", "Data rozwiązania", true);
            ColumnHide("p11,P11", "Brutto mc", true);
            ColumnHide("p12,P12", "Stawka godzinowa", true);
            ColumnHide("p13,P13", "Kod ubezpieczenia", false);
            ColumnHide("p14,P14", "Umowa ozusowana", false);

            // Resets the counter that A01 raises, so the first printed row gets number 1.
            p = 0;
            // Selection mode stays on only for the algorithm 90 run and the header 91 call.
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            selekcja = false;

            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        }

        public void A01()
        {
            p = p + 1;

            // Prints p plus t[0] to t[12] and t[14], sixteen values for sixteen captions, skipping
            // t[13].
            DruY("p01", p, t[0], t[1], t[2], t[3], t[4], t[5], t[6],
                t[7], t[8], t[9], t[10], t[11], t[12], t[14]);
        }

        public void A02()
        {
            x = 1;
        }
    }
}
