/*
 * Runs one report pass: it resets totals and markers, sets up header and footer, processes the
 * rows of "t", then prints balance and off-balance sums and the posting date with person.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsDokKsiegowe
{
    public partial class BKR02DRU : ReportBase
    {
        public void A00()
        {
            sum = 0;
            d_ks = "";
            pocz_rap = "Poczatek wydruku";
            kon_rap = "";
            // All four two-element totals start at zero, because the summary lines read tobr and
            // tobrp after the row pass.
            ts = Tabl(0m, 0m);
            tr = Tabl(0m, 0m);
            tobr = Tabl(0m, 0m);
            tobrp = Tabl(0m, 0m);
            raport = "BKR02DRU";
            A90();
            Header(raport, 91);
            Footer(raport, 92);

            pocz_rap = "";
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
            DruP("p04", "", "", "", "", "", "", "", "", "", "SUMA bil:", tobr[0], tobr[1]);
            // The flag is true when either off-balance total is nonzero; for example, 0 and 5.00
            // gives true.
            FormatDruk("p04", (tobrp[0] != 0 || tobrp[1] != 0));
            DruP("p04", "", "", "", "", "", "", "", "", "", "SUMA pozabil:", tobrp[0], tobrp[1]);
            DruP("p07", "", "", "", "", "", "", "", "", "", "", "Data księgowania:", "Osoba");
            DruP("p07", "", "", "", "", "", "", "", "", "", "", d_ks, osoba);

            // The end marker is set only after every summary line has been printed.
            kon_rap = "Koniec wydruku";
        }
    }
}
