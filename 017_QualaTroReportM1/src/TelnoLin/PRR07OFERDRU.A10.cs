/*
 * Prints the item table of a report: header rows chosen by rodzaj and wersja, then the rows from a
 * sorted SQL pass, then the net total in figures and in words. When rodzaj is "1", the columns are
 * only number, name, unit and quantity, and no total is printed. suma is zeroed before the pass
 * and read after it.
 */
using QualaTro.Algor;


namespace QualaTro.Report.M1.TelnoLin
{
    public partial class PRR07OFERDRU : QualaTro.Algor.ReportBase
    {
        public void A10()
        {
            if (rodzaj != "1")
            {
                // For DE, EN and GE, a foreign-language header p22 is printed first and the Polish
                // header p23 below it. RU and FR get only the Polish p23, and any other wersja
                // falls back to p21.
                if (wersja == "RU")
                    DruP("p23", "Lp.", "Nazwa", "Jedn.", "Ilość", "Cena", "Wartość", "Nr KMK");
                else if (wersja == "DE")
                {
                    DruP("p22", "Idf. Nr.", "Beschreibung", "Einheit", "Menge", "Einzelpreis", "Wert", "Nr KMK");
                    DruP("p23", "Lp.", "Nazwa", "Jedn.", "Ilość", "Cena", "Wartość");
                }
                else if (wersja == "FR")
                    DruP("p23", "Lp.", "Nazwa", "Jedn.", "Ilość", "Cena", "Wartość", "Nr KMK");
                else if (wersja == "EN")
                {
                    DruP("p22", "Item", "Description", "Unit", "Quantity", "Unit Price", "Net Price", "Nr KMK");
                    DruP("p23", "Lp.", "Nazwa", "Jedn.", "Ilość", "Cena", "Wartość", "Nr KMK");
                }
                else if (wersja == "GE")
                {
                    DruP("p22", "Item", "Description", "Unit", "Quantity", "Unit Price", "Net Price", "Nr KMK");
                    DruP("p23", "Lp.", "Nazwa", "Jedn.", "Ilość", "Cena", "Wartość", "Nr KMK");
                }
                else
                    DruP("p21", "Lp.", "Nazwa", "Jedn.", "Ilość", "Cena", "Wartość", "Nr KMK");
            }
            else
            {
                // This is the quantity-only layout, using d23 or d21 rows in place of the priced
                // p23 or p21 rows.
                if (wersja == "RU")
                    DruP("d23", "Lp.", "Nazwa", "Jedn.", "Ilość");
                else if (wersja == "DE")
                {
                    DruP("p22", "Idf. Nr.", "Beschreibung", "Einheit", "Menge");
                    DruP("d23", "Lp.", "Nazwa", "Jedn.", "Ilość");
                }
                else if (wersja == "FR")
                    DruP("d23", "Lp.", "Nazwa", "Jedn.", "Ilość");
                else if (wersja == "EN")
                {
                    DruP("p22", "Item", "Description", "Unit", "Quantity");
                    DruP("d23", "Lp.", "Nazwa", "Jedn.", "Ilość");
                }
                else if (wersja == "GE")
                {
                    DruP("p22", "Item", "Description", "Unit", "Quantity");
                    DruP("d23", "Lp.", "Nazwa", "Jedn.", "Ilość");
                }
                else
                    DruP("d21", "Lp.", "Nazwa", "Jedn.", "Ilość");
            }
            // tr is set only for the span of the sorted pass and cleared straight after it.
            tr = true;
            suma = 0;
            // TOrder and TKumul are fresh tables passed to SqlSorti together with 11.
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul, 11);
            tr = false;
            LineMove(1, 5);
            // The total is printed only for priced layouts, so a quantity-only report ends after
            // the rows.
            if (rodzaj != "1")
            {
                maska = "####### ### ##0.00;-####### ### ##0.00;0.00";
                DruP("e02", "", wartosc + "    " + Format(suma, maska) + " " + ZLECE[3] + " + VAT");
                // When ZLECE[3] is "PLN", Slownie is used whatever wersja is. Otherwise wersja
                // picks the language code, and every other wersja, including DE and GE, falls to
                // "GER". For example, EUR with wersja "DE" is spelled out with "GER".
                if (ZLECE[3] == "PLN")
                {
                    DruY("e03", "", slownie + "    " + Slownie(suma) + " + VAT");
                }
                else if (wersja == "RU")
                {
                    DruY("e03", "", slownie + "    " + SlownieW(suma, ZLECE[3], "", "RUS") + " + VAT");
                }
                else if (wersja == "FR")
                {
                    DruY("e03", "", slownie + "    " + SlownieW(suma, ZLECE[3], "", "FRA") + " + VAT");
                }
                else if (wersja == "EN")
                {
                    DruY("e03", "", slownie + "    " + SlownieW(suma, ZLECE[3], "", "ANG") + " + VAT");
                }
                else
                {
                    DruY("e03", "", slownie + "    " + SlownieW(suma, ZLECE[3], "", "GER") + " + VAT");
                }
                LineMove(1, "e02");
            }
        }
    }
}
