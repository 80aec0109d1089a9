/*
 * Builds a summary of stock documents over a range of calendar periods. Rows are grouped by
 * warehouse, second warehouse, document type and item, with subtotals and totals per document
 * type. A90 assembles and opens a grouped SQL query, splicing the user's selection into its outer
 * WHERE, and A91 sets the title and column headings. A00 calls RunAlgor and Header with the
 * numbers 90 and 91, calls SqlSorti, and then prints one total line per entry of the "typdo"
 * table. A01 prints a row from t and adds it to a running subtotal and to that table, and A02
 * prints and clears the subtotal. A99 declares the selection fields and Init lays out every row
 * key the other methods print with.
 */
using System;
using System.Drawing;
namespace QualaTro.Report.M1.Mg01 {
    using System.Linq;
    using QualaTro.Algor;
    using Eden.Report.M1.Mg01;
	
    /// <summary>
    /// All fields used here (s1, t, t1, tt, mgtyp_i, mgtyp_w, the period and selection fields) are
    /// inherited from ReportBase, so values set in one A method are still there when another runs.
    /// </summary>
    public class MGDOWMAGZB : ReportBase {
        /// <summary>
        /// Builds the report query in s1, binds the period bounds and opens it.
        /// </summary>
        public void A90() {
            // The first branch prices lines of operations 1, 2, 5, 7 and 9: 9 takes
            // round(cena1,2), 7 takes -round(ilosc*cena0,2), the rest round(ilosc*cena0,2). The
            // second branch repeats every operation 7 line, positive and priced at cena_zc. A line
            // with ilosc 10, cena0 2.50 and cena_zc 3.00 therefore nets -25.00 + 30.00 = 5.00, and
            // its ilosc is summed from both branches. The outer query groups by mg, mg2, typdo,
            // indek and jmiar, reduces names through text_last, and coalesce turns a null sum into
            // 0.
            s1 = @"
            select mg,mg2,typdo,indek,
                   text_last(nazwa) as nazwa,
                   jmiar,
                   coalesce(sum(ilosc),0) as ilosc,
                   coalesce(sum(wartosc),0) as wartosc
            from (
            		SELECT rpad(mag.magazyn,4,' ') AS mg,
            			  mag2.magazyn AS mg2,
            			  rpad(typdo,6,' ') as typdo,
            			  lpad(numer::text,6,' ') as numer,
            			  data,
            			  lporz,
            			  indek,
            			  jmiar,
            			  coalesce(poz.nazwa,slin.nazwa) as nazwa,
            			  ilosc,
            			  cena0,
                            case when poz.opera='9' then round(cena1,2)
                                 when poz.opera='7' then -round(ilosc*cena0,2)
                                                else round(ilosc*cena0,2)
                             end as wartosc,
            			  poz.opera,
                            velsavik.rok_kal::text||'.'::text||lpad(velsavik.mc_kal::text,2,' ') as rok_mc_kal,
                            coalesce(kon.nip,per.nip) as nip,skrot
                      FROM mg_velsavik velsavik
            		JOIN mg_velsavik_pozycje poz ON poz.id_mg_velsavik = velsavik.id AND poz.opera <> 'U'
            		JOIN mg_magazyny mag ON velsavik.id_mg_magazyny = mag.id
            		LEFT JOIN mg_magazyny mag2 ON velsavik.id_mg_magazyny2 = mag2.id
            		JOIN mg_dowody typdo ON velsavik.id_mg_dowody = typdo.id
            		JOIN mg_slin slin ON poz.id_mg_slin = slin.id
            		JOIN mg_jmiar jmiar ON poz.id_mg_jmiar = jmiar.id
                      LEFT JOIN kontr_perso k_p ON k_p.id = velsavik.id_kontr_perso AND k_p.kp::text = velsavik.zlepr::text
                      LEFT JOIN kontr kon ON kon.id = k_p.id_kontr AND k_p.kp::text = 'K'::text
                      LEFT JOIN ka_perso per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
            		where poz.opera in ('1','2','5','7','9') and (velsavik.rok_kal,velsavik.ksiegi,velsavik.mc_kal) BETWEEN (:a_rok,:ksiegia,:a_mc) AND (:b_rok,:ksiegib,:b_mc)
                      union all
            		SELECT rpad(mag.magazyn,4,' ') AS mg,
            			  mag2.magazyn AS mg2,
            			  rpad(typdo,6,' ') as typdo,
            			  lpad(numer::text,6,' ') as numer,
            			  data,
            			  lporz,
            			  indek,
            			  jmiar,
            			  coalesce(poz.nazwa,slin.nazwa) as nazwa,
            			  ilosc,
            			  cena_zc,
                            round(ilosc*cena_zc,2) as wartosc,
            			  poz.opera,
                            velsavik.rok_kal::text||'.'::text||lpad(velsavik.mc_kal::text,2,' ') as rok_mc_kal,
                            coalesce(kon.nip,per.nip) as nip,skrot
                      FROM mg_velsavik velsavik
            		JOIN mg_velsavik_pozycje poz ON poz.id_mg_velsavik = velsavik.id AND poz.opera <> 'U'
            		JOIN mg_magazyny mag ON velsavik.id_mg_magazyny = mag.id
            		LEFT JOIN mg_magazyny mag2 ON velsavik.id_mg_magazyny2 = mag2.id
            		JOIN mg_dowody typdo ON velsavik.id_mg_dowody = typdo.id
            		JOIN mg_slin slin ON poz.id_mg_slin = slin.id
            		JOIN mg_jmiar jmiar ON poz.id_mg_jmiar = jmiar.id
                      LEFT JOIN kontr_perso k_p ON k_p.id = velsavik.id_kontr_perso AND k_p.kp::text = velsavik.zlepr::text
                      LEFT JOIN kontr kon ON kon.id = k_p.id_kontr AND k_p.kp::text = 'K'::text
                      LEFT JOIN ka_perso per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
             		where poz.opera='7' and (velsavik.rok_kal,velsavik.ksiegi,velsavik.mc_kal) BETWEEN (:a_rok,:ksiegia,:a_mc) AND (:b_rok,:ksiegib,:b_mc)
            ) x
            WHERE true
            group by mg,mg2,typdo,indek,jmiar
            ORDER BY mg,mg2,typdo
            	";
            // An empty WarSelekt leaves the query unfiltered. Replace is case-sensitive and only
            // the outer "WHERE true" is upper case, because the inner branches use "where". The
            // condition therefore lands on the derived table x, giving "WHERE cond AND  true", and
            // can use any of x's columns, including data, numer, nip and skrot, which are not in
            // the output.
            if (WarSelekt != "") {
                // In x, mg and typdo are right-padded to 4 and 6 characters and numer is
                // left-padded to 6, so a condition on them compares against padded text.
                s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
            }
            // Every named parameter bound below appears in both branches' period test.
            SqlSetCommand(s1);
            // The test compares (rok_kal, ksiegi, mc_kal) as a row, left to right. Year decides
            // first, ksiegi only when the year equals a bound's year, and month only when ksiegi
            // also equals that bound's ksiegi. With bounds (Y,k,11) and (Y+1,k,2), rows (Y,k,12)
            // and (Y+1,k,1) pass, (Y,k,10) fails, and (Y,k+1,3) passes despite its month.
            SqlAddParameter("a_mc", mcKala);
            SqlAddParameter("a_rok", rokKala);
            SqlAddParameter("b_mc", mcKalb);
            SqlAddParameter("b_rok", rokKalb);
            SqlAddParameter("ksiegia", ksiegia);
            SqlAddParameter("ksiegib", ksiegib);
            SqlOpenQuery();
        }
        /// <summary>
        /// Sets up the page header for the query's period range and prints the two column-heading
        /// rows.
        /// </summary>
        public void A91() {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Dowody magazynowe zbiorczo";
            raport_selekcja = true;
            // The two labels come from the same month and year fields that A90 binds as the lower
            // and upper bound.
            raport_nazwa_rm1 = MiesiacRok(mcKala,rokKala);
            raport_nazwa_rm2 = MiesiacRok(mcKalb,rokKalb);
            RunAlgor("NAGLOWEK0",0);
            // The eight headings line up with the eight output columns mg, mg2, typdo, indek,
            // nazwa, jmiar, ilosc and wartosc. p22 prints a blank row in the same layout beneath
            // them.
            DruP("p21", "Mg", "Mg", "Dowód", "Indeks", "Nazwa", "J.m.", "Ilość", "Wartość");
            DruP("p22", "  ", "  ", "     ", "      ", "     ", "    ", "     ", "       ");
        }
        /// <summary>
        /// Drives the printing. It runs the query and header steps, resets the shared subtotal
        /// state, calls SqlSorti, then prints the per-type totals gathered by A01 and applies
        /// FormatDot to the three printed row keys.
        /// </summary>
        public void A00() {
            // selekcja is true only around the query and header steps and is cleared before
            // anything else runs.
            selekcja=true;
            RunAlgor(raportShort,90);
            Header(raportShort,91);
            selekcja=false;
            // mgtyp_i and mgtyp_w are the running quantity and value subtotal. A01 adds to them
            // and A02 prints and clears them, so they must start at zero.
            mgtyp_i = 0m;
            mgtyp_w = 0m;
            // t1 holds a copy of the last row handled by A01, and A02 reads its first three values
            // as the subtotal's labels, so it is cleared before any row is handled.
            t1 = SqlZerujT(t1);
            // Positions 0, 1 and 2 are mg, mg2 and typdo in the query's output, the same columns
            // the SQL orders by.
            TOrder = Tabl(0,1,2);
            TKumul = Tabl(8,0);
            SqlSorti("t",TOrder, TKumul);
            // The loop reads the "typdo" table that A01 fills through DTVAdd. Keys are taken by
            // position from 1 up to the count inclusive, so an empty table prints no total lines.
            r = DTVCount("typdo");
            for (int i = 1; i <= r; i++) {
                KeyV = DTVReadKeyV("typdo", i);
                tt = DTVTabl("typdo", KeyV);
                // Each line shows what DTVTabl returns for the key: tt[1] in the document-type
                // column and tt[2], tt[3] under quantity and value. ">>>" marks the first column
                // and the label sits in the sixth, where detail rows show the unit.
                DruP("p03",
                        ">>>",
                        "",
                        tt[1],
                        "",
                        "",
                        "RAZEM DOKUMENTY",
                        tt[2],
                        tt[3]);
            }
            // These calls come after all p01, p02 and p03 rows have been printed, with the same
            // arguments for each key.
            FormatDot("p01",6,-2);
            FormatDot("p02",6,-2);
            FormatDot("p03",6,-2);
        }
         /// <summary>
         /// Handles the row in t, whose eight values line up with the query's columns, so t[2] is
         /// typdo, t[6] ilosc and t[7] wartosc.
         /// </summary>
         public void A01() {
            DruY("p01", t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7]);
            // Feeds the table read at the end of A00, keyed by document type and carrying this
            // row's quantity and value.
            DTVAdd("typdo", t[2], t[6], t[7]);
            // For example, rows with quantities 3 and 4 and values 10.00 and 5.50 leave 7 and
            // 15.50 here until A02 clears them.
            mgtyp_i = mgtyp_i + t[6];
            mgtyp_w = mgtyp_w + t[7];
            // The copy is taken after the sums are updated, so t1 always holds the row whose
            // values were added last.
            t1 = TablCopy(t);
        }
        /// <summary>
        /// Prints the subtotal with mg, mg2 and typdo taken from t1 and blanks in the item, name
        /// and unit columns. It then resets both sums so the next group starts from zero.
        /// </summary>
        public void A02() {
            DruP("p02",t1[0],t1[1],t1[2],"","","",mgtyp_i,mgtyp_w);
            mgtyp_i = 0m;
            mgtyp_w = 0m;
        }
        /// <summary>
        /// Declares the selection fields offered to the user, one WARS call per field, all sharing
        /// the style values assigned first.
        /// </summary>
        public void A99() {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            // The first five fields pass this widocznosc of 3. nip and skrot pass 1 and an empty
            // oper literal instead.
            widocznosc = 3;
            varName = "kon";
            fieldName = "magazyn";
            parName = "kkk";
            maxLength = 100;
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
            // Each field name (typdo, mg, indek, data, numer, nip, skrot) is also a column of the
            // derived table x in A90, which is where WarSelekt is spliced in.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList,
                 dropDownStyle, maskEdit, "typdo", "typdo", "typdo", widocznosc,
                 "Typ dokumentu", foreColor, backColor1,
                 backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList,
                 dropDownStyle, maskEdit, "mg", "mg", "mg", widocznosc,
                 "Magazyn ", foreColor, backColor1,
                 backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList,
                 dropDownStyle, maskEdit, "indek", "indek", "indek", widocznosc,
                 "Indeks", foreColor, backColor1,
                 backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // data uses a MonthCalendar control while the rest are text boxes, and its caption
            // gives the RRRR-MM-DD form.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList,
               dropDownStyle, maskEdit, "data", "data", "data", widocznosc,
               "Data dokumentu (RRRR-MM-DD)", foreColor, backColor1,
               backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList,
               dropDownStyle, maskEdit, "numer", "numer", "numer", widocznosc,
               "Numer dokumentu", foreColor, backColor1,
               backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList,
               dropDownStyle, maskEdit, "nip", "nip", "nip", 1 ,
               "NIP kontrahenta", foreColor, backColor1,
               backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList,
               dropDownStyle, maskEdit, "skrot", "skrot", "skrot", 1 ,
               "Skrót kontrahenta", foreColor, backColor1,
               backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            ComboRokMc(true); //pierwszy okres
            ComboRokMc2(true); //pierwszy okres
        }
        /// <summary>
        /// Declares the layout of every row key the report uses. Consecutive Rtf calls with the
        /// same key add that key's columns in order, one call per printed value, each with a width
        /// or number pattern, font, alignment and colours.
        /// </summary>
        public override void Init() {
            // x00 to x04 each get three columns with patterns 37X, 5X and 43X in Courier New 10.
            // They differ only in alignment and the boolean flag.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Left, true, 
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Left, true, 
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Left, true, 
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center, true, 
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, 
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true, 
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, 
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, true, 
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Left, true, 
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, 
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, 
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, 
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, 
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Left, false, 
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Left, false, 
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p21 and p22 have one centred column per heading passed by A91, eight in all.
            Rtf("p21", "3X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "26X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "32X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22", "3X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "26X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "32X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p00 keeps the heading widths in red, with # patterns in the last two columns.
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.Center, false, 
                KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "26X", Fonts.Arial8, Alignment.Center, false, 
                KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "32X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "##############", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "##############", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p01 is the detail row printed by A01. The text columns are left-aligned and the last
            // two carry the quantity and value number patterns, right-aligned.
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Left, false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Left, false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial8, Alignment.Left, false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "26X", Fonts.Arial8, Alignment.Left, false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "MYXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", Fonts.Arial8, Alignment.Left, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Left, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "##### ###.0000#", Fonts.Arial8, Alignment.Right, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00;0}", Fonts.Arial8, Alignment.Right, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p02 is the subtotal row from A02 and p03 the per-type total row from A00. Both use
            // bold Arial and a 31X fifth column, and their sixth column is right-aligned so p03's
            // label sits next to the numbers.
            Rtf("p02", "3X", Fonts.Arial8Bold, Alignment.Left, false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8Bold, Alignment.Left, false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial8Bold, Alignment.Left, false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "26X", Fonts.Arial8Bold, Alignment.Left, false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "31X", Fonts.Arial8Bold, Alignment.Left, false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial8Bold, Alignment.Right, false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "##### ###.0000#", Fonts.Arial8Bold, Alignment.Right, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00;0}", Fonts.Arial8Bold, Alignment.Right, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p03", "3X", Fonts.Arial8Bold, Alignment.Left, false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial8Bold, Alignment.Left, false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Fonts.Arial8Bold, Alignment.Left, false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "26X", Fonts.Arial8Bold, Alignment.Left, false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "31X", Fonts.Arial8Bold, Alignment.Left, false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial8Bold, Alignment.Right, false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "##### ###.0000#", Fonts.Arial8Bold, Alignment.Right, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00;0}", Fonts.Arial8Bold, Alignment.Right, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White);

            Skala(100,97);

            SeparatorBeforeFirstColumn("x04", false);

            FormatRow("x01", 4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1,4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2,0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10,KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10,KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10,KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // The p rows share the same FormatRow arguments except p21, whose first argument is 2
            // where the others pass 1.
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // Every p key gets top and bottom borders with the same arguments, except that p01's
            // bottom border passes 15 where the others pass 0.
            TopBorder("p21", 0, 8, 0, 2, KnownColor.Black);
            BottomBorder("p21", 0, 8, 0, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 8, 0, 2, KnownColor.Black);
            BottomBorder("p22", 0, 8, 0, 2, 0, KnownColor.Black);
            TopBorder("p01", 0, 8, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 8, 0, 2, 15, KnownColor.Black);
            TopBorder("p02", 0, 8, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 8, 0, 2, 0, KnownColor.Black);
            TopBorder("p03", 0, 8, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 8, 0, 2, 0, KnownColor.Black);

        }
    }
}
