/*
 * Builds a printed two-column cost report: a label and one amount per line, closed by a total row.
 * A99 sets up the user parameters, including arodz, which chooses between monthly (M) and
 * cumulative (N) figures. A00 picks A10 or A11 from arodz. Each of these passes the period values
 * to ZSINITO, loads the company row with A90, calls Header, adds eighteen labelled rows built from
 * OO expressions, prints them and then prints their sum. A91 draws the page heading from TFirma,
 * so A90 must have filled TFirma before A91 draws. Init defines the row layouts p00, p01, p03 and
 * p04 used by the printing calls.
 */
using QualaTro.Algor;

using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Resources;
using System.Web;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.Koszty.Cynorio
{
    public class KOSZTYDZVIN : ReportBase
    {
        /// <summary>
        /// Sets the shared layout fields and then passes them to each WARS call, so every parameter
        /// gets the same lengths, colours and gradient. The second call passes "N" in place of the
        /// empty equal field.
        /// </summary>
        public void A99()
        {
            //Przygotowanie
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "kon";
            fieldName = "s.konto";
            parName = "kkk";
            maxLength = 10;
            numLength = 10;
            dotLength = 0;
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            //Zakres rejestracji
            WARS("ComboBox", maxLength, numLength, dotLength, "SELECT 'T' AS v,'T' as k", 1, maskEdit, "azeromc", "zeromc", "bzeromc", 1, "Druk kalkulacje wystepujące w bm", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            //Zakres rejestracji
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as k, 'N' as v union select 'M' as k, 'M' as v ", 1, maskEdit, "arodz", "", "", 1, "Rodzaj kalkulacji M - miesięcnie, N - narastająco ", foreColor, backColor1, backColor2, gradientStyle, oper, "N", lessThen, greaterThen);
            //Zakres rejestracji
            ComboRokMc(true);
        }
        /// <summary>
        /// Reads the first row of iksys.v_firma into TFirma. A91 uses its columns by position (0–4,
        /// 6, 7), so the SELECT column order must not change.
        /// </summary>
        public void A90()
        {
            //Przygotowanie
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ", 0);
            //Otwarcie zapytania
            SqlOpenQuery(0, null);
            // The cast requires ReadSelect to return an object array; any other result throws
            // InvalidCastException.
            TFirma = (object[])ReadSelect(0);
        }
        /// <summary>
        /// Draws the page heading: the company lines, the title chosen by arodz, the month and
        /// year, the place and date, the time and the page number. With arodz other than "N" or "M"
        /// no title is drawn, but A00 prevents that for empty input.
        /// </summary>
        public void A91()
        {
            //Przygotowanie
            //Nazwa firmy
            Draw("STR", TFirma[0], "Verdana", 10, 1, 0, 0, 0, 5, 5, 0);
            //Nazwa firmy c.d.
            Draw("STR", TFirma[1], "Verdana", 10, 1, 0, 0, 0, 5, 9, 0);
            //Adres
            Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 13, 0);
            //NIP
            Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 17, 0);
            //Strona www
            Draw("STR", TFirma[4] + "      " + raportIdent, "Verdana", 8, 0, 55, 55, 55, 80, 5, 0);
            //Tytuł raportu
            if (arodz == "N")
            {
                //Koszty działalności
                Draw("STR", "Koszty działalności - narastająco", "Verdana", 11, 1, 0, 0, 0, 75, 15, 0);
            }
            //Tytuł raportu
            if (arodz == "M")
            {
                //Koszty działalności
                Draw("STR", "Koszty działalności - miesięcznie", "Verdana", 11, 1, 0, 0, 0, 75, 15, 0);
            }
            //Miesiąc, rok
            Draw("STR", MiesiacRok(mcKala, rokKala), "Verdana", 11, 1, 0, 0, 0, 90, 18, 0);
            //Miejscowość i data
            Draw("STR", TFirma[6], "Verdana", 10, 0, 0, 0, 0, 140, 5, 0);
            //Godzina
            Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 170, 9, 0);
            //Strona
            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 167, 12, 0);
            //Przesuń wiersz
            LineMove(3, "p01");
            //Drukowanie pojedynczego wiersza
            DruP("p01", "Treść", "Miesiąc");
        }
        /// <summary>
        /// Sets x to 1.
        /// </summary>
        public void A92()
        {
            //Wiersz 1
            x = 1;
        }
        /// <summary>
        /// An empty arodz is treated as "N" (cumulative). Any other value than "M" or "N" matches
        /// no branch, so nothing is printed.
        /// </summary>
        public void A00()
        {
            //Miesięczny
            arodz = IsEmpty(arodz) ? "N" : arodz;
            if (arodz == "M")
            {
                // Both branches set the same raport name; only the method called differs.
                raport = "KOSZTYDZVIN";
                A10();
            }
            //Narastający
            if (arodz == "N")
            {
                raport = "KOSZTYDZVIN";
                A11();
            }
        }
        /// <summary>
        /// Sets x to 1.
        /// </summary>
        public void A01()
        {
            //Wiersz 3
            x = 1;
        }
        /// <summary>
        /// Sets x to 2.
        /// </summary>
        public void A02()
        {
            //Wiersz 4
            x = 2;
        }
        /// <summary>
        /// Prints monthly figures. Every amount is an OO expression, mostly over hw-prefixed names,
        /// with a few mm and mw names. A11 keeps the same labels in the same order.
        /// </summary>
        public void A10()
        {
            //Przygotowanie
            aaa = id_users_mc;
            // ZSINITO is first called with the id alone, then once for each of the four period
            // values under that same id.
            ZSINITO(aaa);
            ZSINITO("rok_kal", rokKala, aaa);
            ZSINITO("mc_kal", mcKala, aaa);
            ZSINITO("rok", arok, aaa);
            ZSINITO("mc", amc, aaa);
            //Wczytywanie danych
            A90();
            //Pozycje kosztów
            Header("KOSZTYDZVIN", 91);
            // The tabs in each label pad it to line up in the 47-character first column of p03.
            DTVAdd("A1", "Amortyzacja\t\t\t\t\t\t", OO("hw401+hw400"));
            DTVAdd("A1", "Energia woda\t\t\t\t\t\t", OO("hw419"));
            DTVAdd("A1", "Usługi transportowe\t\t\t\t\t", OO("hw4261+ hw4262"));
            DTVAdd("A1", "Usługi remontowe\t\t\t\t\t", OO("hw427"));
            // Terms are added or subtracted inside the expression string. For example,
            // "hw429-hw42980-mw649" takes two values away from hw429.
            DTVAdd("A1", "Pozostałe usługi (leasing telefony)\t", OO("hw429-hw42980-mw649"));
            DTVAdd("A1", "Wynagrodzenia\t\t\t\t\t\t", OO("hw431"));
            DTVAdd("A1", "Składki ZUS\t\t\t\t\t\t", OO("hw441"));
            DTVAdd("A1", "Pozostałe świadczenia prac.\t\t\t", OO("hw449"));
            DTVAdd("A1", "Podatek od nieruchomości\t\t\t\t", OO("hw4611"));
            DTVAdd("A1", "Podatek Vat\t\t\t\t\t\t", OO("hw462"));
            DTVAdd("A1", "Koszty rozl. w czasie\t\t\t\t", OO("mm649"));
            DTVAdd("A1", "Usługi bankowe\t\t\t\t\t\t", OO("hw465"));
            DTVAdd("A1", "Podróże służbowe\t\t\t\t\t", OO("hw466"));
            DTVAdd("A1", "Reprezentacja i reklama\t\t\t\t", OO("hw468"));
            DTVAdd("A1", "Pozostałe koszty ubezp. i inne\t\t\t", OO("hw469-mm6495"));
            DTVAdd("A1", "Odsetki od kredyt. budżet. różnice kursowe\t\t", OO("mw757"));
            // The materials line combines seven terms: hw411 and four of its sub-items are
            // subtracted, then hw412 and hw403 are added.
            DTVAdd("A1", "Zużycie materiałów\t\t\t\t\t", OO("hw411-hw4111-hw4112-hw4113-hw41162+hw412+hw403"));
            DTVAdd("A1", "Opłaty sądowe stuczka ubytki darowiny\t\t", OO("hw768"));
            // tp is handed to DTVDru by its name as a string, not as a value.
            tp = Tabl(1, 2);
            DTVDru("A1", "p03", "tp");
            // DTVSum totals the A1 rows under the name Razem. DTVTabl then reads that result back
            // as T, and T[2] is printed as the amount of the total row.
            DTVSum("A1", "Razem", "Razem");
            T = DTVTabl("Razem", "Razem");
            DruP("p04", "Razem koszty", T[2]);
        }
        public void A11()
        {
            //Przygotowanie
            aaa = id_users_mc;
            ZSINITO(aaa);
            ZSINITO("rok_kal", rokKala, aaa);
            ZSINITO("mc_kal", mcKala, aaa);
            ZSINITO("rok", arok, aaa);
            ZSINITO("mc", amc, aaa);
            //Wczytywanie danych
            A90();
            //Pozycje kosztów
            Header("KOSZTYDZVIN", 91);
            DTVAdd("A1", "Amortyzacja\t\t\t\t\t\t", OO("sw401+sw400"));
            DTVAdd("A1", "Energia woda\t\t\t\t\t\t", OO("sw419"));
            DTVAdd("A1", "Usługi transportowe\t\t\t\t\t", OO("sw4261+ sw4262"));
            DTVAdd("A1", "Usługi remontowe\t\t\t\t\t", OO("sw427"));
            DTVAdd("A1", "Pozostałe usługi (leasing telefony)\t", OO("sw429-sw42980"));
            DTVAdd("A1", "Wynagrodzenia\t\t\t\t\t\t", OO("sw431"));
            DTVAdd("A1", "Składki ZUS\t\t\t\t\t\t", OO("sw441"));
            DTVAdd("A1", "Pozostałe świadczenia prac.\t\t\t", OO("sw449"));
            DTVAdd("A1", "Podatek od nieruchomości\t\t\t\t", OO("sw4611"));
            DTVAdd("A1", "Podatek Vat\t\t\t\t\t\t", OO("sw462"));
            DTVAdd("A1", "Koszty rozl. w czasie\t\t\t\t", OO("nm649"));
            DTVAdd("A1", "Usługi bankowe\t\t\t\t\t\t", OO("sw465"));
            DTVAdd("A1", "Podróże służbowe\t\t\t\t\t", OO("sw466"));
            DTVAdd("A1", "Reprezentacja i reklama\t\t\t\t", OO("sw468"));
            DTVAdd("A1", "Pozostałe koszty ubezp. i inne\t\t\t", OO("sw469-nm6495"));
            DTVAdd("A1", "Odsetki od kredyt. budżet. różnice kursowe\t\t", OO("sw757"));
            DTVAdd("A1", "Zużycie materiałów\t\t\t\t\t", OO("sw411-sw4111-sw4112-sw4113-sw41162+sw412+sw403"));
            DTVAdd("A1", "Opłaty sądowe stuczka ubytki darowiny\t\t", OO("sw768"));
            tp = Tabl(1, 2);
            DTVDru("A1", "p03", "tp");
            DTVSum("A1", "Razem", "Razem");
            T = DTVTabl("Razem", "Razem");
            DruP("p04", "Razem koszty", T[2]);
        }
        /// <summary>
        /// Every row layout gets two column definitions, matching the two values passed to DruP and
        /// DTVDru. p01 has a 35-character and a 10-character column, used for the "Treść" and
        /// "Miesiąc" headings. p03 and p04 have a 47-character label column followed by a number
        /// column.
        /// </summary>
        public override void Init()
        {
            //Linia opisu kolumn
            Rtf("p00", "47X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 is defined here, but the methods shown never print it.
            Rtf("p00", "########### ### ###.##", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //Linia opisu kolumn mies-rok
            Rtf("p01", "35X", Fonts.Arial11, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Second p01 column, ten characters wide, which holds the "Miesiąc" heading.
            Rtf("p01", "10X", Fonts.Arial11, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //Linia z danymi
            Rtf("p03", "47Z", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The format has three semicolon-separated parts, for positive, negative and zero
            // values. The zero part is a single space, so a zero cost prints as a blank cell.
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //Linia z sumami
            Rtf("p04", "47Z", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Same number format as p03, but bold, so the total row stands out.
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //Marginesy [Górny, Dolny, Lewy, Prawy]
            MarginesInit(3, 5, 5, 2);
            //Skala odniesiona do rozmiarów w pikselach (drukarki domyślnej)
            Skala(100, 100);
            //linia podwójna w dwóch wierszach
            FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // p03 and p04 are given 4 where p01 has 2, and p04 uses 4 instead of 3 in its last two
            // numbers.
            FormatRow("p03", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // The total row is given 4, 4 for the values that are 3, 3 in p03.
            FormatRow("p04", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            //linia podwójna góra dół dla wiersza 1
            TopBorder("p01", 0, 2, 0, 3, KnownColor.Black);
            // The top and bottom borders of each row mirror its FormatRow values: 3 for p01 and
            // p03, 4 for p04.
            BottomBorder("p01", 0, 2, 0, 3, 0, KnownColor.Black);
            //linia przykrywająca dwie linie dla wiersza 3
            TopBorder("p03", 0, 2, 0, 3, KnownColor.Black);
            // Borders for the data rows, using the same values as p01.
            BottomBorder("p03", 0, 2, 0, 3, 0, KnownColor.Black);
            //linia podwójna góra dół dla wiersza 4
            TopBorder("p04", 0, 2, 0, 4, KnownColor.Black);
            // Borders for the total row, using 4 where the other rows use 3.
            BottomBorder("p04", 0, 2, 0, 4, 0, KnownColor.Black);
        }
    }
}
