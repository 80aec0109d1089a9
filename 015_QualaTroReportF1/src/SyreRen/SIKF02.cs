/*
 * Produces a bank balance report with one line per bank. Each line shows the balance, deposits and
 * withdrawals in złoty and in the account's currency. Lines are grouped by currency, with a
 * subtotal per group and a złoty grand total. A00 rejects an empty date selection, then calls
 * RunAlgor, Header and SqlSorti, and afterwards prints the grand total. A90 builds and opens the
 * query, A91 sets the titles and prints the column header, and Init defines the row styles that
 * DruP prints with. The row methods share state through fields: A01 prints the current row t and
 * adds it into the group sums t2 and the overall sums t3. A02 prints t2 labelled with the currency
 * wal and then clears it.
 */
using System;
using System.Drawing;
using QualaTro.Algor;


namespace QualaTro.Report.F1.SyreRen
{
    public class SIKF02 : ReportBase
    {

     
        /// <summary>
        /// Entry point of the report: validates the selection, produces the body, then prints the
        /// grand total only when more than one currency subtotal was printed.
        /// </summary>
        public void A00()
        {

            // Both counters must start at zero. A01 treats lp == 1 as the first row and seeds its
            // sum tables from it, and A00 reads lp1 after sorting, so leftover values from an
            // earlier run would skip the seeding or miscount the groups.
            lp = 0; lp1 = 0;
            selekcja= true;

            // A90 takes its query bounds from data, so an empty selection stops the report with a
            // message before anything is queried.
            if (IsEmpty(data))
            {
                ShowM("Należy określić 'Zakres' w selekcji dla raportu "+   raportShort,"Komunikat",0,2);
                return;
            }
            
            RunAlgor(raportShort , 90);
            Header(raportShort, 91);
            TOrder = Tabl(1);
            TKumul = Tabl(3, 0);

            SqlSorti("t", TOrder, TKumul);
            // lp1 counts the A02 calls since the reset above. Example: PLN and EUR accounts give
            // two subtotals, so lp1 = 2 and this line prints; with only PLN accounts, lp1 = 1 and
            // the single subtotal already is the total. Only the three złoty sums from t3 are
            // shown, and the currency columns get 0, since those amounts would mix currencies.
            if (lp1 > 1)
            {
                DruP("p03", "Razem", "", t3[2], t3[3], t3[4], 0, 0, 0);
            }

            // Clears the grand total so that a later run starts from an empty t3; t2 is cleared by
            // A02 instead.
            t3 = SqlZerujT(t3);

        }

        /// <summary>
        /// Handles one result row held in t: prints it as a p02 detail line and adds it into the
        /// currency subtotal t2 and the overall total t3.
        /// </summary>
        public void A01()
        {
            lp += 1;
            
            DruP("p02", t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7]);
            
            // On the very first row both sum tables are seeded from the row itself, so TablSum
            // always has a filled table to add to.
            if (lp == 1)
            {
                t2 = TablCopy(t);
                t3 = TablCopy(t);
            }                      
            else
            {
               // Later rows are added in. Because A02 zeroes t2, rows after a subtotal build a
               // fresh currency group while t3 keeps growing across all groups.
               t2 = TablSum(t2, t);
               t3= TablSum(t3, t);
               
            }

            // Keeps the currency of the latest row so that A02 can label the subtotal it prints.
            wal = t[1];
        }

        /// <summary>
        /// Closes a currency group: counts it in lp1, prints the t2 subtotal as a bold p03 line and
        /// resets t2 for the next group.
        /// </summary>
        public void A02()
        {
            lp1 += 1;

            // All six sums are shown here because every row in the group has the currency wal. For
            // example, two EUR banks with currency balances 100 and 50 give "Razem EUR" with 150.
            DruP("p03", "Razem " + wal, "", t2[2], t2[3], t2[4], t2[5], t2[6], t2[7]);

            LineMove(1, "p01");

            t2 = SqlZerujT(t2);
        }

        /// <summary>
        /// Builds the balance query and opens it with the two date bounds taken from the selection.
        /// </summary>
        public void A90()
        {
            // The function returns records, so the column list after alias x names and types their
            // fields. The ORDER BY puts PLN accounts first, then other currencies by name, then by
            // kods, which keeps each currency's rows together for the subtotals.
            s1 = @"
            	select nazwa,waluta,saldo_zl,wplaty_zl,wyplaty_zl,
            			 saldo_wal ,wplaty_wal,wyplaty_wal
            	from
            	modulf1.raport_saldo_kb(:data1::date,:data2::date, 'bank'::text) x
            	(kods text ,nazwa text, waluta text,saldo_zl  numeric,wplaty_zl numeric,wyplaty_zl  numeric,
            			 saldo_wal  numeric ,wplaty_wal  numeric,wyplaty_wal  numeric)
            		order by case when waluta='PLN' then 0 else 1 end,waluta,x.kods
            	";

           
            // With the range operator "<=>" the separate bounds data1 and data2 are used. Any
            // other operator, including "=", puts the single date data into both parameters.
            if (dataO == "<=>")
            {
                _data1 = data1;
                _data2 = data2;
            }
            else
            {
                if (dataO == "=")
                {
                    _data1 = data;
                    _data2 = data;
                }
                else
                {
                    _data1 = data;
                    _data2 = data;
                }
            }
            
            // The parameter names must match :data1 and :data2 in the SQL text, and both are bound
            // as DateTime.
            SqlSetCommand(s1);
            SqlAddParameterT<DateTime>("data1", _data1);
            SqlAddParameterT<DateTime>("data2", _data2);

            SqlOpenQuery();
        }

        /// <summary>
        /// Sets the report title and options, runs NAGLOWEK1 and prints the column header row.
        /// </summary>
        public void A91()
        {
            raport_strona = false;

            raport_move = true;

            raport_nazwa = "Zestawienie sald banków, wpłaty, wypłaty.";
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";

            raport_selekcja = true;

            RunAlgor("NAGLOWEK1");

            // selekcja is set true in A00 and turned off only after NAGLOWEK1 has run, so that
            // step still sees it set.
            selekcja = false;

            // Eight headings, one per p01 column, matching the eight values that every DruP call
            // in this class passes.
            DruP("p01", "Bank", "Waluta", "Saldo zł", "Wpłaty zł", "Wypłaty zł", "Saldo $$", "Wpłaty $$", "Wypłaty $$");
        }
       
        /// <summary>
        /// Defines the row styles used for printing. Each x style gets three Rtf calls and each p
        /// style gets eight, in column order, matching the eight values DruP passes for p rows.
        /// </summary>
        public override void Init()
        {
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);


            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);


            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
                     

            Rtf("p00", "28X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p01", "28X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);


            // Detail rows have two left-aligned text columns for bank and currency, then six
            // right-aligned amount columns that share one number format.
            Rtf("p02", "28X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);             
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00;}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00;}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00;}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00;}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00;}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00;}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Subtotal and grand-total rows use the same column layout as p02 in bold, so the sums
            // line up under the detail amounts.
            Rtf("p03", "28X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "7X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00;}", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00;}", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00;}", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00;}", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00;}", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00;}", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Orientacja(true);

            Skala(100, 100);
            
 
            SeparatorBeforeFirstColumn("x04", false);


            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);


            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);


            FormatRow("p01", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);

            TopBorder("p01", 0, 8, 2, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p01", 0, 8, 2, 3, 0, System.Drawing.KnownColor.Black); //bottom
            TopBorder("p02", 0, 8, 0, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p02", 0, 8, 0, 3, 0, System.Drawing.KnownColor.Black); //bottom
            TopBorder("p03", 0, 8, 0, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p03", 0, 8, 0, 3, 0, System.Drawing.KnownColor.Black); //bottom
             
        }


        /// <summary>
        /// Declares the selection field as a month calendar bound to the variable data and labelled
        /// "Zakres", the same field that A00 checks and names in its message.
        /// </summary>
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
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
            // The default value is today's date as yyyy-MM-dd, and the operator passed below is
            // "=", which A90 turns into the same date for both bounds.
            dat = Now();

            dd = Format(dat, "yyyy-MM-dd");
         
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "data", "", "", widocznosc, "Zakres", foreColor, "255;119;81", backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
            
        }

    }
}
