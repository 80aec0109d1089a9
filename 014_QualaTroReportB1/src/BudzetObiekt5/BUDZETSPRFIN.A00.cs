/*
 * Prepares report A00's shared state before printing: it defaults the print flag and identifier,
 * picks the report title and version from the identifier, and sets rounding, divisor, unit label
 * and column names from the scale option. It then runs year-dependent algorithms and the header
 * with selection switched on, and finally clears the working tables and sorts t1.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt5
{
    public partial class BUDZETSPRFIN : QualaTro.Algor.ReportBase
    {

        public void A00()
        {
                druk_s = IsEmpty(druk_s) ? false : druk_s;
                ident = IsEmpty(ident) ? "PM" : ident;
                // From year 2021 an explicit or defaulted "PM" becomes "MP", which still matches
                // the next branch.
                if (ident == "PM" && roka > 2020)
                    ident = "MP";
                raport_nazwa_rm2 = "";
                wersja = 0;
                // Any identifier other than these four leaves the title empty and wersja at 0.
                if (ident == "PM" || ident == "MP")
                {
                    raport_nazwa_rm2 = "Część A  Plan finansowy w układzie memoriałowym.";
                    raport_nazwa_rm2 = "Plan finansowy w układzie memoriałowym.";
                    wersja = 08;
                }
                if (ident == "PK" || ident == "MK")
                {
                    raport_nazwa_rm2 = "Część B  Plan finansowy w układzie kasowym.";
                    raport_nazwa_rm2 = "Plan finansowy w układzie kasowym.";
                    wersja = 09;
                }
                // Any scale except Z, T or M keeps two decimals, divisor 1 and columns p01/p02.
                skala = IsEmpty(opcja) ? "G" : opcja;
                zaokr = 2; dziel = 1; tyt_zl = "zł. gr."; p01 = "p01"; p02 = "p02";
                if (skala == "Z")
                {
                    zaokr = 0; dziel = 1; tyt_zl = "zł."; p01 = "p11";  p02 = "p12";
                }
                if (skala == "T")
                {
                    zaokr = 0; dziel = 1000; tyt_zl = "tys. zł."; p01 = "p11"; p02 = "p12";
                }
                if (skala == "M")
                {
                    zaokr = 0; dziel = 1000000; tyt_zl = "mln zł."; p01 = "p11"; p02 = "p12";
                }
                selekcja = true;
                // Year 2020 takes the else branch.
                if (roka < 2020)
                {
                    RunAlgor(raportShort, 80);
                    RunAlgor(raportShort, 90);
                }
                else
                {
                    RunAlgor(raportShort, druk_s ? 86 : 85);
                }
                Header(raportShort, 91);
                selekcja = false;
                TOrder = Tabl(0); TKumul = Tabl(0);
                t1 = SqlZerujT(t1);
                t2 = SqlZerujT(t2);
                lp_2 = 0;
                SqlSorti("t1", TOrder, TKumul);
        }

    }
}
