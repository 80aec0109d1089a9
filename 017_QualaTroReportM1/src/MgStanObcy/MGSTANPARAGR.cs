/*
 * Builds a stock-value report that totals value by warehouse prefix and paragraph for every period
 * up to a chosen :roka, :ksiegia, :mca. A00 drives it. It calls RunAlgor with 90 and Header with
 * 91, matching A90 (the query) and A91 (the heading). It then walks the sorted rows in t1, where
 * A01 adds each value to a group total wa and a report total r_wa, and A02 prints and clears wa.
 * A99 declares the ind1/ind2 selection fields whose condition A90 splices into the query. Init
 * defines the row styles that the DruP calls name.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStanObcy
{
    public class MGSTANPARAGR : ReportBase
    {
        /// <summary>
        /// Report-wide total: zeroed in A00, increased by A01 for every row, and printed as the
        /// "Razem" line once the sort finishes. It is dynamic but seeded with a decimal, so the
        /// sums stay decimal.
        /// </summary>
        dynamic r_wa;

        public void A90()
        {
            // The inner query nets quantity and value per item and price. Opera 1 adds and 2
            // subtracts; opera 7 adds ilosc*(cena_zc-cena0) to value only. Example: opera 1 of 10
            // at 2.50 gives 25.00, opera 2 of 4 gives -10.00, and opera 7 of 6 with cena_zc 3.00
            // adds 3.00, for 18.00. Groups whose net quantity is zero are dropped even if opera 7
            // left value. The row comparison on (rok, ksiegi, mc) is lexicographic, so any earlier
            // rok is included whatever its month. Characters 1-2 and 3-6 of indek become ind1 and
            // ind2, and values are summed per pair.
            s2 = @"
            select ind1,ind2,sum(r_wart) as r_wart
            from ( select substring(sln.indek,1,2) as ind1,substring(sln.indek,3,4) as ind2, poz.r_wart
                   from (
                          select distinct on (id_mg_kpr, id_mg_slin, id_mg_jmiar)
                                       id_mg_kpr, id_mg_slin, id_mg_jmiar, cena0,
                                       min(ARRAY[poz.opera::int8,poz.id_mg_velsavik,poz.id]) as a_id,
                                       sum(case when poz.opera='1' then ilosc
                                                when poz.opera='2' then -ilosc
                                                else 0
                                           end ) as r_ilosc,
                                       sum(case when poz.opera='1'          then round( ilosc*cena0  ,2)
                                                when poz.opera in ('2') then round(-ilosc*cena0  ,2)
                                                when poz.opera='7'          then round( ilosc*(cena_zc-cena0),2)
                                                else 0
                                           end ) as r_wart
                         from mg_velsavik_pozycje poz
                         left join mg_velsavik velsavik on poz.id_mg_velsavik=velsavik.id
                         where poz.opera in ('1','2','7') and (velsavik.rok,velsavik.ksiegi,velsavik.mc)<=(:roka,:ksiegia,:mca)
                         group by id_mg_kpr,id_mg_slin,id_mg_jmiar,cena0
                         having sum( case when poz.opera='1' then ilosc when poz.opera='2' then -ilosc else 0 end ) <> 0.00
                       ) poz
                   left join mg_slin        sln on sln.id = poz.id_mg_slin
                ) x
            WHERE true
            group by ind1,ind2
            order by ind1,ind2
                 ";
            // With no selection, the query runs with the plain "WHERE true".
            if (WarSelekt != "")
            {
                // The condition is spliced before "true", giving "WHERE <condition> AND true". The
                // outer level exposes ind1 and ind2, the field names A99 registers.
                s2 = Replace(s2, "WHERE", "WHERE " + WarSelekt + " AND ");
            }

            // The three parameter names must match the :roka, :ksiegia and :mca placeholders in
            // the period comparison.
            SqlSetCommand(s2);
            SqlAddParameter("roka", roka);
            SqlAddParameter("ksiegia", ksiegia);
            SqlAddParameter("mca", mca);
            SqlOpenQuery();
        }

        public void A91()
        {
            // Heading settings must be set before RunAlgor("NAGLOWEK0") so the shared heading can
            // read them. Both secondary title lines are left empty.
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Stan zapasów wg paragrafów";

            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";

            RunAlgor("NAGLOWEK0");
            // Column heading row in style p21, which Init gives three centred columns for
            // warehouse, paragraph and value. An empty p22 row follows it.
            DruP(new string[] { "p21", "Mg", "Paragraf", "Wartość" });
            DruP(new string[] { "p22", "", "", "" });
        }

        public void A00()
        {

            // The period label comes from mcKala and rokKala, not from the roka/mca query
            // parameters.
            nazwa_rm1 = "m-c  " + MiesiacRok(mcKala, rokKala);
            // The query has to be open before the heading and the sort. selekcja is true only
            // while the heading is built and is cleared before any row prints.
            RunAlgor(raportShort, 90);
            selekcja = true;
            Header(raportShort, 91);
            selekcja = false;
            // Both totals must be zero before the sort, because A01 only adds to them.
            wa = 0.00M; r_wa = 0.00M;
            // Column 2 (the value) is the accumulated column. Rows are ordered by ind1 then ind2,
            // the query's columns 0 and 1.
            TKumul = Tabl(2);
            TOrder = Tabl(0, 1);
            SqlSorti("t1", TOrder, TKumul);

            // Grand total after every group. It reuses the p02 subtotal style, with "Razem" in the
            // paragraph column.
            DruP("p02", "", "Razem", r_wa);
        }

        public void A01()
        {

            // t1 columns follow the query: 0 ind1, 1 ind2, 2 value. Example: rows (01, 0101,
            // 100.00) and (01, 0102, 50.00) leave wa and r_wa at 150.00.
            wa = wa + t1[2];
            r_wa = r_wa +t1[2];

            // Remembers the current warehouse prefix so the subtotal in A02 can be labelled with
            // it.
            mg = t1[0];

            DruP("p01", t1[0], t1[1], t1[2]);
        }
        // Druk sumy na komendę "!"
        // 07.04.15 Dana tej operacji nie zawiera opisu paragrafu
        public void A02()
        {
            // Prints the group total under the last prefix A01 saw. Resetting wa afterwards makes
            // the next group start at zero, while r_wa keeps running: after a 150.00 group, wa is
            // 0 and r_wa still 150.00.
            DruP("p02", mg, "",  wa);
            wa = 0.00M;
        }

        public void A99()
        {
            // These shared settings feed both WARS calls below.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "kon";
            fieldName = "aa.konto";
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
            // Warehouse selector bound to ind1. Its list pairs each magazyn code (value) with
            // "code - nazwa" (shown text), ordered by code. The typed value is compared against
            // the first two characters of indek.
            WARS("ComboBox", maxLength, numLength, dotLength,
    "select magazyn as v, magazyn||' - '||nazwa as k  from mg_magazyny order by magazyn",
  dropDownStyle, "C", "ind1", "ind1", "", 1, "Magazyn", foreColor, backColor1, backColor2, gradientStyle,
  "", equal, lessThen, greaterThen);


            // Free-text paragraph selector bound to ind2, which holds characters 3-6 of indek.
            WARS("TextBox", maxLength, numLength, dotLength,
              choiceList, dropDownStyle, maskEdit, "ind2", "ind2", "", 1, "Paragraf", foreColor, backColor1, backColor2, gradientStyle,
              "", equal, lessThen, greaterThen);
            ComboRokMc(true);//komenda sprawdza czy rok i miesiąc są wybrane
        }

        public override void Init()
        {

            // x00-x04 styles each have three columns of 37, 5 and 43 units. Only alignment and
            // bold differ between rows, and x04 is the only one not bold.
            Rtf("x00", "37X", QualaTro.Algor.Fonts.Tahoma10, Alignment.VCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "5X", QualaTro.Algor.Fonts.Tahoma10, Alignment.VCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "43X", QualaTro.Algor.Fonts.Tahoma10, Alignment.VCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);


            Rtf("x01", "37X", QualaTro.Algor.Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "5X", QualaTro.Algor.Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "43X", QualaTro.Algor.Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            Rtf("x02", "37X", QualaTro.Algor.Fonts.Tahoma10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "5X", QualaTro.Algor.Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "43X", QualaTro.Algor.Fonts.Tahoma10, Alignment.VCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            Rtf("x03", "37X", QualaTro.Algor.Fonts.Tahoma10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "5X", QualaTro.Algor.Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "43X", QualaTro.Algor.Fonts.Tahoma10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            Rtf("x04", "37X", QualaTro.Algor.Fonts.Tahoma10, Alignment.Right, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "5X", QualaTro.Algor.Fonts.Tahoma10, Alignment.VCenter, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "43X", QualaTro.Algor.Fonts.Tahoma10, Alignment.VCenter, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);



            // Report styles use three columns of 4, 7 and 17 units for warehouse, paragraph and
            // value. p21 and p22 are the heading rows printed in A91.
            Rtf("p21", "4X", Fonts.Arial10, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "7X", Fonts.Arial10, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "17X", Fonts.Arial10, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            Rtf("p22", "4X", Fonts.Arial10, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "7X", Fonts.Arial10, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "17X", Fonts.Arial10, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);


            Rtf("p00", "4X", Fonts.Arial10, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial10, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "17X", Fonts.Arial10, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            // p01 is the detail row written by A01. Its third column uses a grouped, two-decimal
            // mask aligned right, so values line up.
            Rtf("p01", "4X", Fonts.Arial10, Alignment.VCenter, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial10, Alignment.VCenter, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "###### ### ### ##0.00", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            // p02 serves both the group subtotal in A02 and the grand total in A00, so a change
            // here alters both.
            Rtf("p02", "4X", Fonts.Arial10, Alignment.VCenter, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "7X", Fonts.Arial10, Alignment.VCenter, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "###### ### ### ##0.00", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);


            // Margins and the 95-unit scale set the width that the column units above are measured
            // against.
            MarginesInit(1, 5, 5, 2);
            Skala(1, 95); // 5+5+5+5+5+4+4+4+4+4+4+4+4+4+3+3+3+3+3+3+3=95
                          // xxxxx!xxxxx!xxxxx!xxxxx!xxxxx!xxxx!xxxx!xxxx!xxxx!xxxx!xxxx!xxxx!xxxx!xxxx!xxx!xxx!xxx!xxx!xxx!xxx!xxx!

            // poniższa komenda nic nie robi, ale uwaga jak w raporcie pojedzie mgbill to wartość
            // jest alokowana z lewej strony a pola nabywający i gospodarze
            // sa odkładane poza ...
            SeparatorBeforeFirstColumn("x04", false);


            // FormatRow powoduje foreColor.
            // FormatCol  powoduje backColor i gradient

            // formaty wierszy będą stosowane tylko jednorazowo (do bazy danych)
            // statement ze spacjami ma być uskuteczniony uprzednio zrobic FormatRow
            FormatRow("x01", 4, 0, 5, 4, 2, QualaTro.Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            // Borders refer to styles by name, so each name must match a style already declared
            // with Rtf.
            TopBorder("x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);

            FormatRow("x02", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, QualaTro.Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);

            // Each style named in DruP (p21, p22, p01, p02) gets a CourierNew12 row format and its
            // own top and bottom borders here.
            FormatRow("p21", 2, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p01", 0, 0, 0, 1, 1, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 3, 3, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            TopBorder("p21", 0, 3, 1, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p21", 0, 3, 1, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("p22", 0, 3, 1, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p22", 0, 3, 1, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("p01", 0, 3, 0, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p01", 0, 3, 1, 3, 15, System.Drawing.KnownColor.Black);
            TopBorder("p02", 0, 3, 1, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p02", 0, 3, 2, 3, 0, System.Drawing.KnownColor.Black);

        }

    }
}
