/*
 * Prints the closing part of a quantity printout. TKlient[17] chooses a two-, three- or
 * four-column layout: each one prints a DTVDru section, an optional goods-weight line and a
 * signature block whose captions come from TKlient slots 18 to 25. A70 runs with abcNADRUK set to
 * "B" before the signature block and again with "C" at the very end. flaga is false while the
 * method runs and true once it finishes.
 */
using QualaTro.Algor;
using System.Data.SqlClient;

namespace QualaTro.Report.M1.MgDokumenty
{
    public partial class MR01ILOSCIOWY : ReportBase
    {
        public void A83()     // wydruk ilościowy
        {
            flaga = false;
            // TKlient[17] picks the column count of the signature block (2, 3 or 4); any other
            // value skips straight to the closing A70 call.
            if ((TKlient[17]) == 2)
            {
                LineMoveAwans(1, "q02");
                LineMin(8, "q02");
                LineMove(1, "q02");
                DTVDru("FK", "p04", "tp");
                LineMove(1, "q02");
                // The weight line appears only when waga is nonzero, and decimal.ToString follows
                // the current culture, so 12.5 may print as "12,5". waga is then reset to 0, so a
                // later call prints no weight unless waga is set again.
                if (waga != 0m)
                {
                    DruP("q04", "Waga towaru: " + waga.ToString() + " kg", "", "", "");
                }
                waga = 0m;
                LineMove(1, "q02");
                abcNADRUK = "B";
                A70();
                // The two-column block runs twice but prints once: AutoMin(0) makes the first pass
                // only measure its height, so that AutoMin(1)'s pass keeps it on one page.
                for (int i = 0; i < 2; i++)
                {
                    AutoMin(i);
                    // Row one takes its captions from TKlient[18] and [19]; row two, after one
                    // line move, takes them from [22] and [23].
                    DruP("q02", TKlient[18], TKlient[19]);
                    LineMove(1, "q02");
                    DruP("q02", TKlient[22], TKlient[23]);
                    // For idfirm DKI or DKT, each column gets a two-line caption about the
                    // authorised person instead of "Podpis i data".
                    if ((idfirm == "DKI") || (idfirm == "DKT"))
                    {
                        DruP("q02", "imię nazwisko i podpis osoby uprawnionej", "podpis osoby uprawnionej do wystawienia");
                        DruP("q02", "do odebrania dokumentu", "dokumentu");
                    }
                    else
                    {
                        DruP("q02", "Podpis i data", "Podpis i data");
                    }
                }
            }

            else if ((TKlient[17]) == 3)
            {
                LineMoveAwans(1, "q03");
                LineMin(8, "q03");
                LineMove(1, "q03");
                DTVDru("FK", "p04", "tp");
                LineMove(1, "q02");
                if (waga != 0m)
                {
                    DruP("q04", "Waga towaru: " + waga.ToString() + " kg", "", "", "");
                }
                waga = 0m;
                LineMove(1, "q02");
                abcNADRUK = "B";
                A70();
                // Three columns use TKlient[18] to [20] and [22] to [24], printed in a single pass
                // without AutoMin.
                DruP("q03", TKlient[18], TKlient[19], TKlient[20]);
                LineMove(1, "q03");
                DruP("q03", TKlient[22], TKlient[23], TKlient[24]);
                DruP("q03", "Podpis i data", "Podpis i data", "Podpis i data");
            }

            else if ((TKlient[17]) == 4)
            {
                LineMoveAwans(1, "q04");
                LineMin(8, "q04");
                LineMove(1, "q04");
                DTVDru("FK", "p04", "tp");
                LineMove(1, "q02");
                if (waga != 0m)
                {
                    DruP("q04", "Waga towaru: " + waga.ToString() + " kg", "", "", "");
                }
                waga = 0m;
                LineMove(1, "q02");
                abcNADRUK = "B";
                A70();
                // Four columns add TKlient[21] and [25] to the same layout.
                DruP("q04", TKlient[18], TKlient[19], TKlient[20], TKlient[21]);
                LineMove(1, "q04");
                DruP("q04", TKlient[22], TKlient[23], TKlient[24], TKlient[25]);
                DruP("q04", "Podpis i data", "Podpis i data", "Podpis i data", "Podpis i data");
            }

            // This runs for every TKlient[17] value, including values outside 2 to 4.
            abcNADRUK = "C";
            A70();
            flaga = true;
        }
    }
}
