/*
 * Prints the closing block of a report: reserves lines, prints the "SUM" table, reads its "RAZEM"
 * total, prints that total in words, then prints signature captions above dotted lines. The layout
 * depends on whether Rap[3] starts with "KP".
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class BKR04RAPDR1B : ReportBase
    {

        public void A20()
        {
            // ab is shared class state, incremented once per call.
            ab = ab + 1;
            kropki = "......................";//'.'для подписей

            // Any prefix other than "KP" takes the else branch, which reserves more lines and
            // splits the caption over two lines.
            if (Substring(Rap[3], 0, 2) == "KP")
            {
                LineMin(3, "n02");
                LineMinAdd(1, "n03");
                LineMinAdd(2, "n01");
                LineMinAdd(1, "p04");

                tm = Tabl(-1, -1, 1, 5, -1);
                DTVDru("SUM", "p04", "tm");
                LineMove(1, "n01");
                cnum = DTVRead("SUM", "RAZEM", 5);

                // The total comes back as text, so ToDecimal converts it before Slownie.
                DruY("n01", "Słownie:", Slownie(ToDecimal(cnum)));//сумма прописью

                DruP(new string[] { "n02" });

                DruP(new string[] { "n02", "Wystawił", "Sprawdził", "Zatwierdził", "", "      Kwotę powyższą otrzymałem", "" });
                DruP(new string[] { "n02" });
                DruP("n03", kropki, kropki, kropki, "", kropki);    //выводим подписи под таблицей


            }




            else
            {
                LineMin(4, "n02");
                LineMinAdd(2, "n03");
                LineMinAdd(2, "n01");
                LineMinAdd(1, "p04");//ставим строку перед таблицей (чтобы таблица вывелась)

                tm = Tabl(-1, -1, 1, 5, -1);
                DTVDru("SUM", "p04", "tm");
                LineMove(1, "n01");
                cnum = DTVRead("SUM", "RAZEM", 5);

                DruY("n01", "Słownie:", Slownie(ToDecimal(cnum)));//сумма прописью

                LineMove(1, "n02");
                DruP(new string[] { "n02", "Wystawił", "Sprawdził", "Zatwierdził", "         Kwotę powyższą", "" });

                LineMove(1, "n02");
                // These words finish "Kwotę powyższą" from the caption line above.
                DruP(new string[] { "n03", " ", " ", "", "wypłaciłem ", "otrzymałem" });
                LineMove(1, "n02");
                DruP("n03", kropki, kropki, kropki, kropki, kropki);
            }

        }



    }
}
