using QualaTro.Algor;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.M1.ZamFormularz
{
    public partial class ZAMFORMULARZ : ReportBase
    {
        public void A00()
        {
            lp = 0;
            panelName = PanelName();
            TGr = ReadField2("id", "rodzaj");
            sel_com = "    SELECT '1' as v,'Standard' as k\r\n            \t\t\t\tunion \r\n                            select  '2' as v,'Skrócony' as k\r\n            \t\t\t\tunion \r\n                            select  '3' as v,'Standard poziom' as k\r\n            \t\t\t\tunion \r\n                            select  '4' as v,'Skrócony poziom' as k\r\n            \t\t\t    order by 1";
            wersja = MyInputBox("ComboBox", "Wybierz wersje wydruku:", "", sel_com);
            // A cancelled or empty choice returns before any column, orientation or header is set,
            // so nothing is printed.
            if (wersja == "Cancel" || IsEmpty(wersja)) return;

            // The four version checks are separate ifs on the strings "1" to "4" from the combo
            // list. Each setting the full column set and header keeps them from depending on each
            // other.
            if (ToString(wersja) == (dynamic)"1")
            {
                // Version 1 differs from version 2 in the flags for net price, VAT, VAT amount,
                // value and description. Keep these columns matched with the total-in-words block
                // further down, which only versions 1 and 3 print.
                ColumnHide("p01,P01", "Indeks", true); //  wstaw true or false
                ColumnHide("p02,P02", "Nazwa", true); //  wstaw true or false
                ColumnHide("p03,P03", "JM", true); //  wstaw true or false
                ColumnHide("p04,P04", "Ilość", true); //  wstaw true or false
                ColumnHide("p05,P05", "Rabat %", false); //  wstaw true or false
                ColumnHide("p06,P06", "Ilość sztuk", false); //  wstaw true or false
                ColumnHide("p07,P07", "Długość X[mmm]", false); //  wstaw true or false
                ColumnHide("p08,P08", "Cena netto", true); //  wstaw true or false
                ColumnHide("p09,P09", "VAT", true); //  wstaw true or false
                ColumnHide("p10,P10", "Kwota VAT", true); //  wstaw true or false
                ColumnHide("p11,P11", "Wartość", true); //  wstaw true or false
                ColumnHide("p12,P12", "Waluta", false); //  wstaw true or false
                ColumnHide("p13,P13", "Opis", false); //  wstaw true or false
                ColumnHide("p14,P14", "Nr referencyjny", false); //  wstaw true or false
                ColumnHide("p15,P15", "Producent", false); //  wstaw true or false
                ColumnHide("p16,P16", "Lokalizacja", false); //  wstaw true or false
                nagl = "NAGLOWEK0";
            }
            if (ToString(wersja) == (dynamic)"2")
            {
                ColumnHide("p01,P01", "Indeks", true); //  wstaw true or false
                ColumnHide("p02,P02", "Nazwa", true); //  wstaw true or false
                ColumnHide("p03,P03", "JM", true); //  wstaw true or false
                ColumnHide("p04,P04", "Ilość", true); //  wstaw true or false
                ColumnHide("p05,P05", "Rabat %", false); //  wstaw true or false
                ColumnHide("p06,P06", "Ilość sztuk", false); //  wstaw true or false
                ColumnHide("p07,P07", "Długość X[mmm]", false); //  wstaw true or false
                ColumnHide("p08,P08", "Cena netto", false); //  wstaw true or false
                ColumnHide("p09,P09", "VAT", false); //  wstaw true or false
                ColumnHide("p10,P10", "Kwota VAT", false); //  wstaw true or false
                ColumnHide("p11,P11", "Wartość", false); //  wstaw true or false
                ColumnHide("p12,P12", "Waluta", false); //  wstaw true or false
                ColumnHide("p13,P13", "Opis", true); //  wstaw true or false
                ColumnHide("p14,P14", "Nr referencyjny", false); //  wstaw true or false
                ColumnHide("p15,P15", "Producent", false); //  wstaw true or false
                ColumnHide("p16,P16", "Lokalizacja", false); //  wstaw true or false
                nagl = "NAGLOWEK0";
            }
            // Version 3 has the same flags as version 1, plus reference number and producer, then
            // landscape orientation and the NAGLOWEK1 header.
            if (ToString(wersja) == (dynamic)"3")
            {
                ColumnHide("p01,P01", "Indeks", true); //  wstaw true or false
                ColumnHide("p02,P02", "Nazwa", true); //  wstaw true or false
                ColumnHide("p03,P03", "JM", true); //  wstaw true or false
                ColumnHide("p04,P04", "Ilość", true); //  wstaw true or false
                ColumnHide("p05,P05", "Rabat %", false); //  wstaw true or false
                ColumnHide("p06,P06", "Ilość sztuk", false); //  wstaw true or false
                ColumnHide("p07,P07", "Długość X[mmm]", false); //  wstaw true or false
                ColumnHide("p08,P08", "Cena netto", true); //  wstaw true or false
                ColumnHide("p09,P09", "VAT", true); //  wstaw true or false
                ColumnHide("p10,P10", "Kwota VAT", true); //  wstaw true or false
                ColumnHide("p11,P11", "Wartość", true); //  wstaw true or false
                ColumnHide("p12,P12", "Waluta", false); //  wstaw true or false
                ColumnHide("p13,P13", "Opis", false); //  wstaw true or false
                ColumnHide("p14,P14", "Nr referencyjny", true); //  wstaw true or false
                ColumnHide("p15,P15", "Producent", true); //  wstaw true or false
                ColumnHide("p16,P16", "Lokalizacja", false); //  wstaw true or false
                Orientacja(1);
                nagl = "NAGLOWEK1";
            }
            // Version 4 has the same flags as version 2, plus reference number and producer, in
            // landscape with the NAGLOWEK1 header.
            if (ToString(wersja) == (dynamic)"4")
            {
                ColumnHide("p01,P01", "Indeks", true); //  wstaw true or false
                ColumnHide("p02,P02", "Nazwa", true); //  wstaw true or false
                ColumnHide("p03,P03", "JM", true); //  wstaw true or false
                ColumnHide("p04,P04", "Ilość", true); //  wstaw true or false
                ColumnHide("p05,P05", "Rabat %", false); //  wstaw true or false
                ColumnHide("p06,P06", "Ilość sztuk", false); //  wstaw true or false
                ColumnHide("p07,P07", "Długość X[mmm]", false); //  wstaw true or false
                ColumnHide("p08,P08", "Cena netto", false); //  wstaw true or false
                ColumnHide("p09,P09", "VAT", false); //  wstaw true or false
                ColumnHide("p10,P10", "Kwota VAT", false); //  wstaw true or false
                ColumnHide("p11,P11", "Wartość", false); //  wstaw true or false
                ColumnHide("p12,P12", "Waluta", false); //  wstaw true or false
                ColumnHide("p13,P13", "Opis", true); //  wstaw true or false
                ColumnHide("p14,P14", "Nr referencyjny", true); //  wstaw true or false
                ColumnHide("p15,P15", "Producent", true); //  wstaw true or false
                ColumnHide("p16,P16", "Lokalizacja", false); //  wstaw true or false
                Orientacja(1);
                nagl = "NAGLOWEK1";
            }
            raport = "ZAMFORMULARZ";
            RunAlgor(raport, 90);
            Header(raport, 91);
            // The quantity and value accumulators are reset right before the rows are printed. The
            // total row and the amount in words read wartosc after SqlSorti returns.
            ilosc = 0;
            wartosc = 0;
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
            // The total row prints "Razem" and wartosc in all four versions. The gross total in
            // words below is added only for the full layouts.
            DruP("p02", "", "", "", "", "", "", "", "", "", "", "Razem", wartosc, "", "", "");
            if (ToString(wersja) == (dynamic)"1" || ToString(wersja) == (dynamic)"3")
            {
                // Field 18 of the order holds the currency code. PLN uses Slownie with the "zł."
                // label. Any other code goes to SlownieW, which takes the code as the currency
                // text and "/100" for the fraction part, and the code itself is printed as the
                // label.
                if (TZam[18] == "PLN")
                {
                    slownie = Slownie(wartosc, "PLN");
                    wal = "zł.";
                }
                else
                {
                    slownie = SlownieW(wartosc, TZam[18], "/100", TZam[18]);
                    wal = TZam[18];
                }
                DruP("m03", "Razem z VAT:", wartosc, wal, "", "", "");
                DruP("m02", "Słownie:", slownie, "", "", "", "");
            }

            // The loop runs twice, for n = 0 and 1. Each pass sets i to n before AutoMin(i),
            // prints a blank m02 line and prints section B through A70. abcNADRUK must be assigned
            // before each A70 call.
            for (int n = 0; n < 2; n++)
            {
                i = n;
                AutoMin(i);
                DruP("m02", "", "", "", "", "", "", "", "", "");
                abcNADRUK = "B";
                A70();
            }

            // Signature block, printed between sections B and C. It moves down four m02 lines,
            // then prints field 14 over the issuing person's line and field 15 over the receiving
            // person's line, repeated for n = 0 and 1.
            for (int n = 0; n < 2; n++)
            {
                i = n;
                AutoMin(i);
                LineMove(4, "m02");
                DruP("m02", "", TZam[14], "", "", TZam[15], "", "");
                DruP("m02", "", "......................................", "", "", "......................................", "", "");
                DruP("m02", "", "Osoba wystawiająca", "", "", "Osoba przyjmująca", "", "");
            }

            // Section C closes the form, following the same pattern as section B with abcNADRUK
            // set to "C".
            for (int n = 0; n < 2; n++)
            {
                i = n;
                AutoMin(i);
                DruP("m02", "", "", "", "", "", "", "", "", "");
                abcNADRUK = "C";
                A70();
            }
        }
    }
}
