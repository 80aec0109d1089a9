/*
 * Builds a summary of parking cards sold over a year–month range, with counts, unit prices and
 * values. A00 drives the run. It reads the discount-column checkbox, then runs A90 to load the
 * company row into TFirma and open the grouped sales query. It registers A91 as the page header
 * and zeroes t2 before the rows in t are walked. A01 prints one row of t and adds it into t2, and
 * A02 prints t2 as the total. A99 declares the input checkbox, and Init defines the row formats
 * named in every DruP call.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa
{
    /// <summary>
    /// The numbered methods share state through fields: the period bounds arok/amc and brok/bmc,
    /// the company row TFirma, the current row t, the last type letter typ and the total t2.
    /// </summary>
    public class MGSTREFAKPS : ReportBase
    {

        /// <summary>
        /// Loads the data the report prints: one company row, then the grouped sales query, which
        /// is left open for the row walk set up in A00.
        /// </summary>
        public void A90()
        {
            // A91 prints positions 0–3 (nazwa1, nazwa2, adres, naznip) and 6–7 (miejsdata,
            // godzmin) of this select list, so reordering these columns changes what the header
            // shows.
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
            SqlOpenQuery();
            // The cast throws an invalid cast exception if ReadSelect returns a non-null value
            // that is not an object array.
            TFirma = (Object[])ReadSelect();

			// The inner level keeps positions in the period whose document type starts with W but
			// not WZ1, whose indek starts with 1/2H, 1H, 2H or 3H, and whose pr_rabatu is exactly
			// 0.00. It folds the type into a letter: WZ and WZ6 become A, WZ2 C, WZ3 D, and others
			// E. The middle level sums quantities, and each ilosc*cena product is rounded to 2
			// decimals before summing, per letter, indek, name and price. The outer level drops
			// groups whose quantity nets to zero, for example +3 and -3 in one group.
			s1 = @"
            SELECT
            		typdo,
            		typin,
            		indek,
            		nazwa,
            		il_mc,
            		ilosc,
            		cena1,
            		wart1,
            		wart2
            FROM (
            SELECT
            		typdo,
            		typin,
            		indek,
            		nazwa,
            		il_mc,
            		sum(ilosc) as ilosc,
            		cena1,sum(round(ilosc*cena1,2)) as wart1,
            		sum(round(ilosc*cena2,2)) as wart2
            FROM (
               select
                      case
                          when  (dmg.typdo='WZ' or dmg.typdo='WZ6')  then 'A'
                          when  dmg.typdo='RU1' then 'B'
                          when  dmg.typdo='WZ2' then 'C'
                          when  dmg.typdo='WZ3' then 'D'
                          else 'E'
                      end as typdo,
                      case
                          when sln.indek='1D' then 'A'
                          when sln.indek='1T' then 'B'
                          when sln.indek='1M' then 'C'
                      end as typin,
                      sln.indek,
                      case when trim(sln.indek)='XX' then sln.nazwa || '   '||coalesce(il_mc,0)::text||' M-C' else sln.nazwa end as nazwa,
                      poz.ilosc,
                      poz.cena1,
                      poz.cena2,
                      0 as il_mc
               FROM mg_velsavik_pozycje poz
               JOIN mg_slin sln ON sln.id = poz.id_mg_slin
               JOIN mg_velsavik velsavik ON velsavik.id = poz.id_mg_velsavik
               JOIN mg_dowody dmg ON dmg.id = velsavik.id_mg_dowody
               JOIN mg_magazyny mag ON mag.id = velsavik.id_mg_magazyny
               LEFT JOIN mg_jmiar jm1 ON jm1.id = poz.id_mg_jmiar
               WHERE (velsavik.rok_kal,velsavik.mc_kal) between (:a_rok,:a_mc) AND (:b_rok,:b_mc)
                     AND substr(dmg.typdo,1,1)='W' AND substr(dmg.typdo,1,2)<>'RU' and substr(dmg.typdo,1,3)<>'WZ1'
                     AND indek ~ '^(1/2H|1H|2H|3H)'
                     AND pr_rabatu = 0.00
                ) x
            GROUP BY typdo,typin,indek,il_mc,cena1,nazwa
            ORDER BY typdo,typin,indek,il_mc
            ) eee
            where ilosc <> 0.0
            	";

            // The pair comparison in the query is lexicographic, so 2023-11 to 2024-02 covers
            // November and December 2023 and January and February 2024 rather than testing year
            // and month separately.
            SqlSetCommand(s1);
            SqlAddParameter("a_rok", arok);
            SqlAddParameter("a_mc", amc);
            SqlAddParameter("b_rok", brok);
            SqlAddParameter("b_mc", bmc);
            // Result columns arrive as typdo, typin, indek, nazwa, il_mc, ilosc, cena1, wart1,
            // wart2, which are positions 0–8 as A01 reads them from t.
            SqlOpenQuery();

        }



        #region drukMagazyn
        public void A91()
        {

            // The first four company fields go down the left margin, 4 units apart.
            Draw(@"STR", TFirma[0], @"Verdana", 10, 0, 0, 0, 0, 5, 10, 0);
            Draw(@"STR", TFirma[1], @"Verdana", 10, 0, 0, 0, 0, 5, 14, 0);
            Draw(@"STR", TFirma[2], @"Verdana", 10, 0, 0, 0, 0, 5, 18, 0);
            Draw(@"STR", TFirma[3], @"Verdana", 10, 0, 0, 0, 0, 5, 22, 0);

            Draw(@"STR", @"Zestawienie liczby sprzedanych kart postojowych", @"Verdana", 11, 1, 0, 0, 0, 50, 30, 0);
            // A single month (same year and month at both ends) gets one label; any other range
            // prints start – end, drawn further left to fit the longer text.
            if (arok == brok && amc == bmc)
            {
                Draw(@"STR", MiesiacRok(amc, arok), @"Verdana", 11, 1, 0, 0, 0, 90, 35, 0);
            }
            else
            {
                Draw(@"STR", MiesiacRok(amc, arok) + " - " + MiesiacRok(bmc, brok), @"Verdana", 11, 1, 0, 0, 0, 70, 35, 0);
            }


            Draw(@"STR", "SPRZEDAWCY", @"Verdana", 12, 1, 0, 0, 0, 10, 45, 0);
            // A single month gets annex nr 7 and a longer range gets nr 20. When the years differ,
            // the label is also drawn at y 0 instead of 5.
            if (arok == brok)
            {
                if (amc == bmc)
                {
                    Draw(@"STR", "Załącznik nr 7", @"Verdana", 12, 0, 0, 0, 0, 180, 5, 0);
                }
                else
                {
                    Draw(@"STR", "Załącznik nr 20", @"Verdana", 12, 0, 0, 0, 0, 170, 5, 0);
                }
            }
            else
            {
                Draw(@"STR", "Załącznik nr 20", @"Verdana", 12, 0, 0, 0, 0, 170, 0, 0);
            }

            // Indexes 6 and 7 are miejsdata and godzmin from the company query in A90, placed at
            // the top right.
            Draw(@"STR", TFirma[6], @"Verdana", 10, 0, 0, 0, 0, 170, 10, 0);
            Draw(@"STR", TFirma[7], @"Verdana", 10, 0, 0, 0, 0, 210, 15, 0);

            Draw(@"NRS", "Strona + | Strona +/ *", @"Verdana", 10, 0, 0, 0, 0, 185, 20, 0);

            LineMove(1, 45);

            // The selection summary prints on a header that finds selekcja set, and the flag is
            // then cleared so later pages skip it.
            if (selekcja)
            {
                DruSel();
                selekcja = false;
            }
            // Two title rows in the p21/p22 formats give the five column headings that match the
            // five values each p01 line prints.
            DruP(@"p21", @"Rodzaj kart", @"Ilość", @"Cena       ", @"Wartość  ", @"Wartość     ");
            DruP(@"p22", @"postojowych", @"sztuk", @"jednostkowa", @"sprzedaży", @"sprz. z rab.");
        }

        /// <summary>
        /// RunAlgor 90 comes before Header 91 so that TFirma is filled by the time A91 draws it,
        /// and t2 is zeroed before any row is added into it.
        /// </summary>
        public void A00()
        {
            // An empty value counts as false. While it is false, column 4 of the p rows is hidden,
            // so ticking the A99 checkbox keeps that column.
            wart2hide = (IsEmpty(wart2hide)) ? false : wart2hide;
            if ((!wart2hide))
            {
                ColumnHide("p", 4);
            }

            selekcja = false;

            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            lp_2 = 0;
            // t2 is the running total: A01 adds every row into it and A02 prints it.
            t2 = SqlZerujT(t2);
            // Tabl(0) and Tabl(1) are passed to SqlSorti as the order and cumulation settings,
            // together with the row name t that A01 reads.
            TOrder = Tabl(0);
            TKumul = Tabl(1);
            SqlSorti(@"t", TOrder, TKumul);
        }
        /// <summary>
        /// Prints one sales row. The typdo letter is kept in typ for A02 and picks the label: A
        /// keeps the item name, B, C and D get the fixed words ZWROTY, WYMIANY and DUPLIKATY, and
        /// any other letter prints blank.
        /// </summary>
        public void A01()
        {
            typ = t[0];
            if (typ == @"A")
            {
                naz = t[3];
            }
            else if (typ == @"B")
            {
                naz = @"ZWROTY";
            }
            else if (typ == @"C")
            {
                naz = @"WYMIANY";
            }
            else if (typ == @"D")
            {
                naz = @"DUPLIKATY";
            }
            else
            {
                naz = @"";
            }
            // Columns 5–8 are ilosc, cena1, wart1 and wart2. The row is then added into t2, so the
            // total includes every row since A00 zeroed it, whatever its letter.
            DruP(@"p01", naz, t[5], t[6], t[7], t[8]);
            t2 = TablSum(t2, t);
        }

        /// <summary>
        /// Prints the total line only when the last row handled in A01 had type A.
        /// </summary>
        public void A02()
        {
            if (typ == @"A")
            {
                // The unit-price cell is left empty because t2[6] would hold a sum of unit prices.
                DruP(@"p02", @"OGÓŁEM", t2[5], "", t2[7], t2[8]);
            }

        }
        #endregion

        /// <summary>
        /// Declares the input form: one checkbox bound to wart2hide, labelled as the
        /// discounted-value column, followed by two year–month combos.
        /// </summary>
        public void A99()
        {
            choiceList = @"";
            dropDownStyle = 0;
            maskEdit = @"";
            widocznosc = 3;
            varName = @"sli";
            fieldName = @"indek";
            parName = @"kkk";
            maxLength = 14;
            numLength = 10;
            dotLength = 0;
            // Colours are given as R;G;B triples.
            foreColor = @"0;0;0";
            backColor1 = @"230;232;222";
            backColor2 = @"237;235;224";
            gradientStyle = 0;
            oper = @"";
            equal = @"";
            lessThen = @"";
            greaterThen = @"";
            // The shared settings assigned above are passed as arguments here, while the variable
            // name, label and checkbox default are given as literals in the call.
            WARS(@"CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit
                , @"wart2hide", @"", @"", 1, @"Kolumna wartości z rabatem"
                , foreColor, backColor1, backColor2, gradientStyle
                , @"", equal, lessThen, greaterThen
                );
            ComboRokMc(true);
            ComboRokMc2(true);
        }

		/// <summary>
		/// Each Rtf call adds one column format to the named row, so every p row ends up with five
		/// columns, one for each value a DruP call passes.
		/// </summary>
		public override void Init()
		{
// The x rows share a dark slate grey scheme and differ only in alignment: x00 is left-aligned, x01
// centred, x02 and x03 mixed, and x04 is the only x row whose fifth Rtf argument is false.
Rtf("x00","37X",Fonts.Tahoma10 ,Alignment.MiddleLeft  ,true  ,KnownColor.DarkSlateGray ,KnownColor.DarkSlateGray ,KnownColor.White);
Rtf("x00","5X",Fonts.Tahoma10 ,Alignment.MiddleLeft  ,true  ,KnownColor.DarkSlateGray ,KnownColor.DarkSlateGray ,KnownColor.White);
Rtf("x00","43X",Fonts.Tahoma10 ,Alignment.MiddleLeft  ,true  ,KnownColor.DarkSlateGray ,KnownColor.DarkSlateGray ,KnownColor.White);
Rtf("x01","37X",Fonts.Tahoma10 ,Alignment.MiddleCenter  ,true  ,KnownColor.DarkSlateGray ,KnownColor.DarkSlateGray ,KnownColor.White);
Rtf("x01","5X",Fonts.Tahoma10 ,Alignment.MiddleCenter  ,true  ,KnownColor.DarkSlateGray ,KnownColor.DarkSlateGray ,KnownColor.White);
Rtf("x01","43X",Fonts.Tahoma10 ,Alignment.MiddleCenter  ,true  ,KnownColor.DarkSlateGray ,KnownColor.DarkSlateGray ,KnownColor.White);
Rtf("x02","37X",Fonts.Tahoma10 ,Alignment.MiddleRight  ,true  ,KnownColor.DarkSlateGray ,KnownColor.DarkSlateGray ,KnownColor.White);
Rtf("x02","5X",Fonts.Tahoma10 ,Alignment.MiddleCenter  ,true  ,KnownColor.DarkSlateGray ,KnownColor.DarkSlateGray ,KnownColor.White);
Rtf("x02","43X",Fonts.Tahoma10 ,Alignment.MiddleLeft  ,true  ,KnownColor.DarkSlateGray ,KnownColor.DarkSlateGray ,KnownColor.White);
Rtf("x03","37X",Fonts.Tahoma10 ,Alignment.MiddleRight  ,true  ,KnownColor.DarkSlateGray ,KnownColor.DarkSlateGray ,KnownColor.White);
Rtf("x03","5X",Fonts.Tahoma10 ,Alignment.MiddleCenter  ,true  ,KnownColor.DarkSlateGray ,KnownColor.DarkSlateGray ,KnownColor.White);
Rtf("x03","43X",Fonts.Tahoma10 ,Alignment.MiddleRight  ,true  ,KnownColor.DarkSlateGray ,KnownColor.DarkSlateGray ,KnownColor.White);
Rtf("x04","37X",Fonts.Tahoma10 ,Alignment.MiddleRight  ,false  ,KnownColor.DarkSlateGray ,KnownColor.DarkSlateGray ,KnownColor.White);
Rtf("x04","5X",Fonts.Tahoma10 ,Alignment.MiddleLeft  ,false  ,KnownColor.DarkSlateGray ,KnownColor.DarkSlateGray ,KnownColor.White);
Rtf("x04","43X",Fonts.Tahoma10 ,Alignment.MiddleLeft  ,false  ,KnownColor.DarkSlateGray ,KnownColor.DarkSlateGray ,KnownColor.White);
// p21 and p22 repeat the same five column specs, so the two heading lines stack over the same
// columns.
Rtf("p21","25X",Fonts.Arial11 ,Alignment.MiddleCenter  ,true  ,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
Rtf("p21","11X",Fonts.Arial11 ,Alignment.MiddleCenter  ,true  ,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
Rtf("p21","16X",Fonts.Arial11 ,Alignment.MiddleCenter  ,true  ,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
Rtf("p21","16X",Fonts.Arial11 ,Alignment.MiddleCenter  ,true  ,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
Rtf("p21","15X",Fonts.Arial11 ,Alignment.MiddleCenter  ,true  ,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
Rtf("p22","25X",Fonts.Arial11 ,Alignment.MiddleCenter  ,true  ,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
Rtf("p22","11X",Fonts.Arial11 ,Alignment.MiddleCenter  ,true  ,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
Rtf("p22","16X",Fonts.Arial11 ,Alignment.MiddleCenter  ,true  ,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
Rtf("p22","16X",Fonts.Arial11 ,Alignment.MiddleCenter  ,true  ,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
Rtf("p22","15X",Fonts.Arial11 ,Alignment.MiddleCenter  ,true  ,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
// p00 repeats the p01 column layout in red. p01 is the data line and p02 the total line.
Rtf("p00","25X",Fonts.CourierNew11 ,Alignment.MiddleLeft  ,true  ,KnownColor.Red ,KnownColor.Red ,KnownColor.White);
 // This mask shows whole-number quantities with grouped digits; the masks that follow show amounts
 // to two decimals.
 Rtf("p00","##### ##0.",Fonts.CourierNew11 ,Alignment.MiddleRight  ,true  ,KnownColor.Red ,KnownColor.Red ,KnownColor.White);
 Rtf("p00","###### ### ##0.00",Fonts.CourierNew11 ,Alignment.MiddleRight  ,true  ,KnownColor.Red ,KnownColor.Red ,KnownColor.White);
 Rtf("p00","###### ### ##0.00",Fonts.CourierNew11 ,Alignment.MiddleRight  ,true  ,KnownColor.Red ,KnownColor.Red ,KnownColor.White);
 Rtf("p00","###### ### ##0.00",Fonts.CourierNew11 ,Alignment.MiddleRight  ,true  ,KnownColor.Red ,KnownColor.Red ,KnownColor.White);
Rtf("p01","25X",Fonts.CourierNew11 ,Alignment.MiddleLeft  ,true  ,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
 Rtf("p01","##### ##0.",Fonts.CourierNew11 ,Alignment.MiddleRight  ,true  ,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
 Rtf("p01","###### ### ##0.00",Fonts.CourierNew11 ,Alignment.MiddleRight  ,true  ,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
 Rtf("p01","###### ### ##0.00",Fonts.CourierNew11 ,Alignment.MiddleRight  ,true  ,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
 Rtf("p01","###### ### ##0.00",Fonts.CourierNew11 ,Alignment.MiddleRight  ,true  ,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
Rtf("p02","25X",Fonts.CourierNew11 ,Alignment.MiddleLeft  ,true  ,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
 Rtf("p02","##### ##0.",Fonts.CourierNew11 ,Alignment.MiddleRight  ,true  ,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
 Rtf("p02","###### ### ##0.00",Fonts.CourierNew11 ,Alignment.MiddleRight  ,true  ,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
 Rtf("p02","###### ### ##0.00",Fonts.CourierNew11 ,Alignment.MiddleRight  ,true  ,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
 Rtf("p02","###### ### ##0.00",Fonts.CourierNew11 ,Alignment.MiddleRight  ,true  ,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
			// After the columns, the size and scale are set, and then the per-row spacing, fonts
			// and borders.
			Rozmiar(0,0);
			Skala(1,93);
			SeparatorBeforeFirstColumn("x04",false);
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// The p rows use CourierNew12 and black rules, while the x rows use CourierNew10 in
			// dark slate grey.
			FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 4, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
			BottomBorder("p01", 0, 5, 1, 2, 0, KnownColor.Black);
			TopBorder("p02", 0, 5, 1, 4, KnownColor.Black);
			BottomBorder("p02", 0, 5, 2, 4, 0, KnownColor.Black);
			TopBorder("p21", 0, 5, 2, 2, KnownColor.Black);
			BottomBorder("p21", 0, 5, 2, 2, 0, KnownColor.Black);
			TopBorder("p22", 0, 5, 2, 2, KnownColor.Black);
			BottomBorder("p22", 0, 5, 2, 2, 0, KnownColor.Black);
		}


    }
}
