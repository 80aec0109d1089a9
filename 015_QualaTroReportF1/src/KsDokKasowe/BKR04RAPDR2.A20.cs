/*
 * Prints the closing block of a cash-document report: the SUM totals row, both totals spelled out
 * in words, and a signature row with dotted lines. Documents whose Rap[3] starts with "KP" get a
 * shorter layout.
 */
namespace QualaTro.Report.F1.KsDokKasowe
{
    using QualaTro.Algor;


    public partial class BKR04RAPDR2 : ReportBase
    {
        public void A20()
        {
            ab = ab + 1;
            // kropki fills the signature columns in the last DruP call of either branch.
            kropki = "......................";
            // Rap[3] needs at least two characters or Substring throws; any other prefix takes the
            // else layout.
            if (Rap[3].Substring(0, 2) == "KP")
            {
                LineMin(3, "n02");
                LineMinAdd(1, "n03");
                LineMinAdd(2, "n01");
                LineMinAdd(1, "p04");
                tm = Tabl(-1, -1, 1, -1, -1, -1, 8, 5, -1);
                DTVDru("SUM", "p04", "tm");
                LineMove(1, "n01");
                // Column 8 of the RAZEM row is spelled out with the currency from Rap[5] and a
                // "/100" suffix; column 5 is spelled out in złoty.
                cnum = DTVRead("SUM", "RAZEM", 8);
                DruY("n01", "Słownie $$:", 
                    SlownieW(ToDecimal(cnum), Rap[5], "/100")
                  );
                cnum = DTVRead("SUM", "RAZEM", 5);
                DruY("n01", "Słownie zł:",
                    Slownie(ToDecimal(cnum))
                  );
                DruP("n02");
                DruP("n02", "Wystawił", "Sprawdził", "Zatwierdził","       Kwotę powyższą otrzymałem","");
                DruP("n02");
                DruP( "n03", kropki, kropki, kropki, kropki, "");
            }
            else
            {
                LineMin(4, "n02");
                LineMinAdd(2, "n03");
                LineMinAdd(2, "n01");
                LineMinAdd(1, "p04");
                tm = Tabl(-1, -1, 1, -1, -1, -1, 8, 5, -1);
                DTVDru("SUM", "p04", "tm");
                LineMove(1, "n01");
                cnum = DTVRead("SUM", "RAZEM", 8);
                DruY("n01", "Słownie $$:",
                    SlownieW(ToDecimal(cnum), Rap[5], "/100")
                  );
                cnum = DTVRead("SUM", "RAZEM", 5);
                DruY("n01", "Słownie zł:",
                    Slownie(ToDecimal(cnum))
                  );
                LineMove(1, "n02");
                // Here the receipt text splits over two rows, with paid-out and received captions,
                // and all five columns get dots.
                DruP("n02", "Wystawił", "Sprawdził", "Zatwierdził", "    Kwotę powyższą", "");
                LineMove(1, "n02");
                DruP("n03", " ", " ", "", "wypłaciłem ", "otrzymałem");
                LineMove(1, "n02");
                DruP("n03", kropki, kropki, kropki, kropki, kropki);
            }
        }

    }
}
