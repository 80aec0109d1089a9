/*
 * Produces a yearly report of the quantity and the quantity-times-unit-tare weight for products
 * whose index starts with 32, 41, 42, 51 or 52, taken from documents whose type starts with W. A90
 * builds and opens the grouped SQL query, A91 sets the title and the two heading rows, and A00
 * runs both and then starts a sorted pass over the result table t. During that pass A01 prints
 * each row and adds it into t2, A02 prints t2 as a subtotal labelled with the first two index
 * characters and folds it into t3, and A03 prints t3 as the grand total. A99 declares the filter
 * fields and Init defines every row style that DruP prints with.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgAkcyza
{
    public class MGOPLATAPROD : ReportBase
    {
        /// <summary>
        /// Returns one row per index, name and tare with the summed quantity and the summed weight,
        /// ordered by index so rows that share a two-character prefix arrive together for the
        /// subtotals in A02.
        /// </summary>
        public void A90()
        {
            // Each position is rounded to two places before summing, so the total can differ from
            // rounding the sum: three positions of quantity 1 at tare 0.333 give 0.33 each and
            // 0.99 in all, while round(0.999, 2) would be 1.00.
            s1 = @"
            select indek,nazwa,tara,sum(ilosc) as ilosc_szt,sum(round(ilosc*tara,2)) as oplata
            from (
               select sln.indek,
                      sln.nazwa,
                      sln.tara,
                      poz.ilosc
               FROM mg_velsavik_pozycje poz
               JOIN mg_slin sln ON sln.id = poz.id_mg_slin
               JOIN mg_velsavik velsavik ON velsavik.id = poz.id_mg_velsavik
               JOIN mg_dowody dmg ON dmg.id = velsavik.id_mg_dowody
               JOIN mg_magazyny mag ON mag.id = velsavik.id_mg_magazyny
               LEFT JOIN mg_jmiar jm1 ON jm1.id = poz.id_mg_jmiar
               WHERE velsavik.rok_kal=:rokKalc
                     AND indek ~ '^(32|41|42|51|52)' and substr(dmg.typdo,1,1)='W'
                ) x
            group by indek,nazwa,tara
            order by indek
            	";

            // The only "WHERE" in the text is the inner one, so the user condition is spliced into
            // the subquery where the sln, dmg, mag and velsavik columns are in scope; the trailing
            // AND joins it to the year, index and document-type tests.
            if (WarSelekt != "")
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            SqlSetCommand(s1);// Komenda

            // Binds the year used in velsavik.rok_kal; it must be added after SqlSetCommand has
            // set the text that contains :rokKalc.
            SqlAddParameter("rokKalc",rokKalc);
                SqlOpenQuery(0);
        }

        public void A91()
        {
            raport_strona =  (true);
            raport_move =  (true);
            raport_nazwa =  ("Raport sprzedaży - Opłata produktowa");
            raport_selekcja =  (true);
            // The first sub-line of the title shows the selected year, for example "2023 r.".
            raport_nazwa_rm1 = ToString(rokKalc) + " r.";
            raport_nazwa_rm2 =  ("");
            RunAlgor("NAGLOWEK0");
            // Each heading row passes five texts, one per column entry that Init declares for p21
            // and p22.
            DruP("p21", "Indeks", "Nazwa asortymentu", "J.tara", "Ilość", "Ciężar");// Naglówki
            DruP("p22", "", "", "      ", "szt","J.tara*Ilość szt");// Naglówki kolumn raportu                
        }

        public void A00()
        {
                        // selekcja is true only around the query and the header call, then turned
                        // off before the rows are processed.
                        selekcja = (true);
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            selekcja = (false);
            // Both counters must be zero before the pass so that the first A01 and the first A02
            // copy their row instead of adding it to stale totals.
            lp_3 = 0;
            lp_2 = 0;
            // t2 holds the running subtotal of the current prefix group and t3 the running grand
            // total.
            t2 = SqlZerujT(t2);
            t3 = SqlZerujT(t3);
            TOrder = Tabl(0);
            TKumul = Tabl(2, 0);
            // Walks the result table t in the order given by TOrder, column 0 being the index,
            // with TKumul passed alongside.
            SqlSorti("t", TOrder, TKumul);

        }

        public void A01()
        {// transfer strona pliku danych
            // Prints the row as returned: index, name, unit tare, quantity in pieces and weight.
            DruP("p01", t[0], t[1], t[2], t[3], t[4]);
            // lp_2 is zero at the start and again after each subtotal, so a new group starts from
            // a copy of its first row.
            if (lp_2 == 0)
            {
                t2 = TablCopy(t);// kopiowanie 
            }
            else
            {
                // Adds this row into the group subtotal; for group rows with weights 0.33 and
                // 1.20, t2[4] becomes 1.53.
                t2 = TablSum(t2, t);// kopiowanie + sumowanie
            }
            lp_2 = lp_2 + 1;
        }

        public void A02()
        {// łamnanie strony ze stopką
            // Takes the first two index characters of the subtotal, such as "41", which match the
            // prefixes the query filters on.
            ind = Substring(t2[0], 0, 2);
            // Only the weight column t2[4] is printed on the subtotal line; the quantity columns
            // stay blank.
            DruP("p02", ind, "Razem", "", "", t2[4]);

            // Clearing lp_2 makes the next A01 copy rather than add, which starts the next group
            // from zero.
            lp_2 = 0;
            if (lp_3 == 0)
            {
                // The first subtotal seeds the grand total; later subtotals are added to it, so
                // t3[4] ends as the sum of all group weights.
                t3 = TablCopy(t2);// kopiowanie 
            }
            else
            {
                t3 = TablSum(t3, t2);// kopiowanie + sumowanie
            }
            lp_3 = lp_3 + 1;
        }

        public void A03()
        {// stopka na ostatniej stronie raportu
            // Prints the accumulated weight with the p02 style, the same style as the subtotal
            // lines.
            DruP("p02", "", "OGÓŁEM", "", "", t3[4]);
        }

        public void A99()
        {
            // Shared settings reused by every WARS call below; only oper and the visibility value
            // differ between fields.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit =  ("");
            widocznosc =  (3);
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 14;
            numLength = 10;
            dotLength = 0;
            foreColor = "0;0;0";// Strefa 
            backColor1 = "230;232;222";// Strefa 
            backColor2 = "237;235;224";// Strefa 
            gradientStyle = 0;
            oper = "";// Operator  (1=porownywanie 2=between 3=przedzialy)
            equal = "";// Zakres rownowartosci 
            lessThen = "";// Zakres mniejszych 
            greaterThen = "";// Zakres większych
            // The list value is the warehouse code and the label is code plus name; coalesce keeps
            // the label from becoming null when the name is missing, since concatenating null
            // yields null.
            WARS("ComboBox", maxLength, numLength, dotLength, "select magazyn as v, magazyn || ' ' || coalesce(nazwa,'') as k from mg_magazyny order by magazyn", dropDownStyle, "C", "magazyn", "magazyn", "magazyn", 1, "Magazyn", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The choices are limited to document types starting with W, the same test the query
            // applies, so every offered type can match rows.
            WARS("ComboBox", maxLength, numLength, dotLength, "select typdo as v, typdo || ' ' || coalesce(nazwa,'') as k from mg_dowody where substr(typdo,1,1)='W' order by typdo", dropDownStyle, "C", "typdo", "typdo", "typdo", 1, "Dowód", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "ind", "indek", "ind", 1, "Indeks", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // The column is qualified as sln.nazwa because mg_magazyny and mg_dowody, both joined
            // in the subquery, also have a nazwa column.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwa", "sln.nazwa", "nazwa", 1, "Nazwa asortymentu", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // This is the only field given the widocznosc value 3; the other fields pass 1.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "data", "data", "data", widocznosc, "Data dowodu WZ  (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Adds the year chooser alongside the filter fields above.
            ComboRok(true);
        }

        public override void Init()
        {
            // Each Rtf call appends one column to the named row style, so x00 to x04 each get
            // three columns of widths 37, 5 and 43.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.centerLeft, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.centerLeft, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.centerLeft, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.centerCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.centerCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.centerCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.centerRight, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.centerCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.centerLeft, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.centerRight, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.centerCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.centerRight, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.centerRight, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.centerLeft, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.centerLeft, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // The heading styles p21 and p22 get five columns each, matching the five texts that
            // A91 passes.
            Rtf("p21", "13X", Fonts.Arial10, Alignment.centerCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "36X", Fonts.Arial10, Alignment.centerCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial10, Alignment.centerCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial10, Alignment.centerCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial10, Alignment.centerCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "13X", Fonts.Arial10, Alignment.centerCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "36X", Fonts.Arial10, Alignment.centerCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial10, Alignment.centerCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial10, Alignment.centerCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial10, Alignment.centerCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p00 to p03 share the layout of index, name, tare, quantity and weight; the format
            // strings give spaced thousands groups for quantity and two fixed decimals for weight.
            Rtf("p00", "13X", Fonts.Arial9, Alignment.centerLeft, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "41X", Fonts.Arial9, Alignment.centerLeft, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "##0.000", Fonts.Arial9, Alignment.centerRight, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "##### ##0.##", Fonts.Arial9, Alignment.centerRight, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "#### ### ##0.00", Fonts.Arial9, Alignment.centerRight, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial9, Alignment.centerLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "41X", Fonts.Arial9, Alignment.centerLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The p01 detail rows show up to three tare decimals without padding, while p00, p02
            // and p03 always show three.
            Rtf("p01", "##0.###", Fonts.Arial9, Alignment.centerRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "##### ##0.##", Fonts.Arial9, Alignment.centerRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "#### ### ##0.00", Fonts.Arial9, Alignment.centerRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "13X", Fonts.Arial9, Alignment.centerLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "41X", Fonts.Arial9, Alignment.centerLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "##0.000", Fonts.Arial9, Alignment.centerRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "##### ##0.##", Fonts.Arial9, Alignment.centerRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "#### ### ##0.00", Fonts.Arial9, Alignment.centerRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "13X", Fonts.Arial9, Alignment.centerLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "41X", Fonts.Arial9, Alignment.centerLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "##0.000", Fonts.Arial9, Alignment.centerRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "##### ##0.##", Fonts.Arial9, Alignment.centerRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "#### ### ##0.00", Fonts.Arial9, Alignment.centerRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rozmiar(0, 0);
            Skala(1, 100);
            SeparatorBeforeFirstColumn("x04", false);
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // p02 carries the subtotal and grand-total lines, which A02 and A03 print with it, and
            // has the same spacing and borders as p03.
            FormatRow("p02", 4, 0, 0, 3, 5, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 3, 5, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            TopBorder("p01", 0, 0, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p01", 0, 5, 1, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("p02", 0, 5, 1, 4, System.Drawing.KnownColor.Black);
            BottomBorder("p02", 0, 5, 2, 4, 0, System.Drawing.KnownColor.Black);
            TopBorder("p03", 0, 5, 2, 4, System.Drawing.KnownColor.Black);
            BottomBorder("p03", 0, 5, 2, 4, 0, System.Drawing.KnownColor.Black);
            TopBorder("p21", 0, 5, 2, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p21", 0, 5, 2, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("p22", 0, 5, 2, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p22", 0, 5, 2, 2, 0, System.Drawing.KnownColor.Black);

        }

    }
}
