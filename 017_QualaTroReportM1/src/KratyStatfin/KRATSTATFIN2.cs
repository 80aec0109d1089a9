/*
 * Builds a four-section sales statistics report for the years 2010 to 2015: sales by kind in PLN,
 * the same as percentage shares, then sales by geography in PLN and as shares. A90 reads the
 * company header row into TFirma and stores the four SQL texts in s1–s4, and A91 fills the report
 * title fields and runs the shared NAGLOWEK0 algorithm. A00 runs the four queries in turn,
 * printing a title and column header before each and two blank rows after it. A01 prints the
 * current row held in t1 and adds it into t2, which A00 zeroes per section, and A02 prints t2 as
 * the "Razem" total line. Init declares the column layout, fonts, number formats and borders of
 * every row style that the DruP calls use.
 */
namespace QualaTro.Report.M1.KratyStatfin
{
    /// <summary>
    /// Report stages are public parameterless methods named A with two digits; their shared state
    /// lives in inherited fields such as s1–s4, t1, t2, na2, k, TOrder and TKumul.
    /// </summary>
    public class KRATSTATFIN2 : QualaTro.Algor.ReportBase
    {
        public void A90()
        {
            // Reads the single company row from the system view; the eight selected columns end up
            // as an object array in TFirma.
            SqlSetCommand(@"SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
            SqlOpenQuery();
            TFirma = (object[])ReadSelect();

            // Sales by kind in PLN: one row per sprz_rodz code with six yearly sums, where each
            // source row adds its sprz_wart only to the column of its own year, so a row with
            // rok=2011 and 500 adds 500 to sprz_2011 and 0.0 to the other five. Codes outside W,
            // Z, U, M, T, S get a null label and a null sort key, and rows for years outside
            // 2010–2015 add 0 to every column.
            s1 = @"
                   select case when sprz_rodz='W' then 'Kraty W.'
                               when sprz_rodz='Z' then 'Kraty Z.'
                               when sprz_rodz='U' then 'Usługi'
                               when sprz_rodz='M' then 'Materiał'
                               when sprz_rodz='T' then 'Towary'
                               when sprz_rodz='S' then 'Śr.trw.'
                          end as sprz_rodzaj,
                          sum(case when rok=2010 then sprz_wart else 0.0 end) as sprz_2010,
                          sum(case when rok=2011 then sprz_wart else 0.0 end) as sprz_2011,
                          sum(case when rok=2012 then sprz_wart else 0.0 end) as sprz_2012,
                          sum(case when rok=2013 then sprz_wart else 0.0 end) as sprz_2013,
                          sum(case when rok=2014 then sprz_wart else 0.0 end) as sprz_2014,
                          sum(case when rok=2015 then sprz_wart else 0.0 end) as sprz_2015
                   from kraty.v_stat_finans
                   group by sprz_rodz
                   order by case when sprz_rodz='W' then 1
                                 when sprz_rodz='Z' then 2
                                 when sprz_rodz='U' then 3
                                 when sprz_rodz='M' then 4
                                 when sprz_rodz='T' then 5
                                 when sprz_rodz='S' then 6
                            end
                  ";
            // Sales by kind as percentage shares: x repeats the s1 grouping, y adds each year's
            // total over the whole view through scalar subqueries, and the outer select divides,
            // rounds to four decimals and multiplies by 100. Example: a kind with 2500 in a year
            // totalling 10000 gives round(0.25,4)*100 = 25.00. A year total of zero yields 0
            // instead of a division by zero. The six share columns carry no alias, so A01 reads
            // them by position in t1.
            s2 = @"
                   select case when sprz_rodz='W' then 'Kraty W.'
                         when sprz_rodz='Z' then 'Kraty Z.'
                         when sprz_rodz='U' then 'Usługi'
                         when sprz_rodz='M' then 'Materiał'
                         when sprz_rodz='T' then 'Towary'
                         when sprz_rodz='S' then 'Śr.trw.'
                    end as sprz_rodzaj,
                   case when r_sprz_2010<>0 then round(sprz_2010/r_sprz_2010,4)*100 else 0 end,
                   case when r_sprz_2011<>0 then round(sprz_2011/r_sprz_2011,4)*100 else 0 end,
                   case when r_sprz_2012<>0 then round(sprz_2012/r_sprz_2012,4)*100 else 0 end,
                   case when r_sprz_2013<>0 then round(sprz_2013/r_sprz_2013,4)*100 else 0 end,
                   case when r_sprz_2014<>0 then round(sprz_2014/r_sprz_2014,4)*100 else 0 end,
                   case when r_sprz_2015<>0 then round(sprz_2015/r_sprz_2015,4)*100 else 0 end
            from (
            select sprz_rodz,
                   sprz_2010, (select sum(case when rok=2010 then sprz_wart else 0.0 end) from kraty.v_stat_finans) as r_sprz_2010,
                   sprz_2011, (select sum(case when rok=2011 then sprz_wart else 0.0 end) from kraty.v_stat_finans) as r_sprz_2011,
                   sprz_2012, (select sum(case when rok=2012 then sprz_wart else 0.0 end) from kraty.v_stat_finans) as r_sprz_2012,
                   sprz_2013, (select sum(case when rok=2013 then sprz_wart else 0.0 end) from kraty.v_stat_finans) as r_sprz_2013,
                   sprz_2014, (select sum(case when rok=2014 then sprz_wart else 0.0 end) from kraty.v_stat_finans) as r_sprz_2014,
                   sprz_2015, (select sum(case when rok=2015 then sprz_wart else 0.0 end) from kraty.v_stat_finans) as r_sprz_2015
            from (
                   select sprz_rodz,
                          sum(case when rok=2010 then sprz_wart else 0.0 end) as sprz_2010,
                          sum(case when rok=2011 then sprz_wart else 0.0 end) as sprz_2011,
                          sum(case when rok=2012 then sprz_wart else 0.0 end) as sprz_2012,
                          sum(case when rok=2013 then sprz_wart else 0.0 end) as sprz_2013,
                          sum(case when rok=2014 then sprz_wart else 0.0 end) as sprz_2014,
                          sum(case when rok=2015 then sprz_wart else 0.0 end) as sprz_2015
                   from kraty.v_stat_finans
                   group by sprz_rodz
                   order by case when sprz_rodz='W' then 1
                                 when sprz_rodz='Z' then 2
                                 when sprz_rodz='U' then 3
                                 when sprz_rodz='M' then 4
                                 when sprz_rodz='T' then 5
                                 when sprz_rodz='S' then 6
                            end
                ) x
                ) y
                  ";
            // Geographic split in PLN, built like s1 but grouped by sprz_geo with the labels Kraj,
            // UE and Export and sorted P, U, I; any other code gets a null label and a null sort
            // key.
            s3 = @"
             select case when sprz_geo='P' then 'Kraj'
                         when sprz_geo='U' then 'UE'
                         when sprz_geo='I' then 'Export'
                    end as sprz_geop,
                    sum(case when rok=2010 then sprz_wart else 0.0 end) as sprz_2010,
                    sum(case when rok=2011 then sprz_wart else 0.0 end) as sprz_2011,
                    sum(case when rok=2012 then sprz_wart else 0.0 end) as sprz_2012,
                    sum(case when rok=2013 then sprz_wart else 0.0 end) as sprz_2013,
                    sum(case when rok=2014 then sprz_wart else 0.0 end) as sprz_2014,
                    sum(case when rok=2015 then sprz_wart else 0.0 end) as sprz_2015
             from kraty.v_stat_finans
             group by sprz_geo
             order by case when sprz_geo='P' then 1
                           when sprz_geo='U' then 2
                           when sprz_geo='I' then 3
                      end
                  ";
            // Geographic split as percentage shares, the same three-level construction as s2
            // applied to sprz_geo: per-code yearly sums, each divided by the whole view's total
            // for that year, rounded to four decimals and scaled by 100, with 0 for an empty year.
            s4 = @"
            select case when sprz_geo='P' then 'Kraj'
                         when sprz_geo='U' then 'UE'
                         when sprz_geo='I' then 'Export'
                    end as sprz_geop,
                   case when r_sprz_2010<>0 then round(sprz_2010/r_sprz_2010,4)*100 else 0 end,
                   case when r_sprz_2011<>0 then round(sprz_2011/r_sprz_2011,4)*100 else 0 end,
                   case when r_sprz_2012<>0 then round(sprz_2012/r_sprz_2012,4)*100 else 0 end,
                   case when r_sprz_2013<>0 then round(sprz_2013/r_sprz_2013,4)*100 else 0 end,
                   case when r_sprz_2014<>0 then round(sprz_2014/r_sprz_2014,4)*100 else 0 end,
                   case when r_sprz_2015<>0 then round(sprz_2015/r_sprz_2015,4)*100 else 0 end
            from (
            select sprz_geo,
                   sprz_2010, (select sum(case when rok=2010 then sprz_wart else 0.0 end) from kraty.v_stat_finans) as r_sprz_2010,
                   sprz_2011, (select sum(case when rok=2011 then sprz_wart else 0.0 end) from kraty.v_stat_finans) as r_sprz_2011,
                   sprz_2012, (select sum(case when rok=2012 then sprz_wart else 0.0 end) from kraty.v_stat_finans) as r_sprz_2012,
                   sprz_2013, (select sum(case when rok=2013 then sprz_wart else 0.0 end) from kraty.v_stat_finans) as r_sprz_2013,
                   sprz_2014, (select sum(case when rok=2014 then sprz_wart else 0.0 end) from kraty.v_stat_finans) as r_sprz_2014,
                   sprz_2015, (select sum(case when rok=2015 then sprz_wart else 0.0 end) from kraty.v_stat_finans) as r_sprz_2015
            from (
                    select sprz_geo,
                           sum(case when rok=2010 then sprz_wart else 0.0 end) as sprz_2010,
                           sum(case when rok=2011 then sprz_wart else 0.0 end) as sprz_2011,
                           sum(case when rok=2012 then sprz_wart else 0.0 end) as sprz_2012,
                           sum(case when rok=2013 then sprz_wart else 0.0 end) as sprz_2013,
                           sum(case when rok=2014 then sprz_wart else 0.0 end) as sprz_2014,
                           sum(case when rok=2015 then sprz_wart else 0.0 end) as sprz_2015
                    from kraty.v_stat_finans
                    group by sprz_geo
                    order by case when sprz_geo='P' then 1
                                  when sprz_geo='U' then 2
                                  when sprz_geo='I' then 3
                             end
                 ) x
                 ) y
                  ";
        }

        /// <summary>
        /// Sets the report-level flags and names before the header algorithm runs; NAGLOWEK0 is
        /// called last so that it sees the values assigned here.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Statystyka finansowa";
            raport_selekcja = true;
            // The first subtitle is built from the calendar month and year fields, both cast to
            // int, and the second subtitle is left empty.
            raport_nazwa_rm1 = MiesiacRok((int)mcKal, (int)rokKal);
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0");
        }

        /// <summary>
        /// Drives the whole printout: it prepares queries and headers, then for each of the four
        /// sections it runs one query and prints its block. The loop reads s1–s4, so they must be
        /// filled by A90 before it starts.
        /// </summary>
        public void A00()
        {
            selekcja = false;
            RunAlgor(raportShort,90);
            Header(raportShort,91);
            // Empty order and cumulation tables, passed unchanged to every SqlSorti call below.
            TOrder = Tabl(0);
            TKumul = Tabl(0);

            // k is incremented once per section and wrapped back to 0 on reaching 2, so after
            // sections 0 to 3 it holds 1, 0, 1, 0.
            k = 0;
            // Sections alternate between an amount view and its share view: i=0 and 1 cover sales
            // by kind, i=2 and 3 cover geography. Each branch sets both the query and the section
            // title na2.
            for (int i = 0; i < 4; i++)
            {
                if (i==0)
                {
                    SqlSetCommand(s1);
                    na2 = " Struktura sprzedaży w PLN ";
                }
                else if (i==1)
                {
                    SqlSetCommand(s2);
                    na2 = " Struktura sprzedaży w % ";
                }
                else if (i==2)
                {
                    SqlSetCommand(s3);
                    na2 = " Geograficzny podział sprzedaży w PLN ";
                }
                else if (i==3)
                {
                    SqlSetCommand(s4);
                    na2 = " Geograficzny podział sprzedaży w % ";
                }
                // Opens the query just chosen; SqlSetCommand alone only stores the text.
                SqlOpenQuery();
                // Zeroes the seven-slot running total before each section so the "Razem" line
                // covers only that section's rows. Slot 0 matches the label column and slots 1 to
                // 6 match the six years.
                t2 = Tabl(0,0,0,0,0,0,0);
                // Section title; na2 is the fourth value, so it lands in the fourth p10 column,
                // which Init gives the 12-point bold font.
                DruP("p10"," ","","",na2,"","","");
                DruP("p10", " ", "", "", "", "", "", "");
                // Column header whose six year labels must stay in step with the six yearly
                // columns of s1–s4.
                DruP("p21","Rodzaj","2010","2011","2012","2013","2014","2015");
                // Processes the open query with t1 as the row variable and the empty TOrder and
                // TKumul tables. It sits between the t2 reset and the trailing blank rows because
                // A01 and A02 read and write t1 and t2.
                SqlSorti("t1", TOrder, TKumul, 1);
                // Two blank p10 rows separate this section from the next one.
                DruP("p10", " ", "", "", "", "", "", "");
                DruP("p10", " ", "", "", "", "", "", "");
                k = k + 1;
                if (k == 2) k = 0;
            }
        }

        /// <summary>
        /// Prints one query row with seven values, the label and six yearly figures, which matches
        /// the seven columns of p01. It then adds the row into t2 for the section total.
        /// </summary>
        public void A01()
        {
            DruP("p01", t1[0], t1[1], t1[2], t1[3], t1[4], t1[5], t1[6]);
            // Accumulates into the per-section total. In the amount sections this gives the yearly
            // sums of all kinds. In the share sections it sums rounded percentages, so three kinds
            // at one third each (33.33 apiece) give 99.99 rather than 100.
            t2 = TablSum(t2, t1);
        }

        /// <summary>
        /// Prints the section total with the fixed label "Razem" in place of t2[0], because slot 0
        /// lines up with the text label column and holds no usable figure.
        /// </summary>
        public void A02()
        {
            DruP("p02", "Razem", t2[1], t2[2], t2[3], t2[4], t2[5], t2[6]);
        }

        /// <summary>
        /// Assigns the base-class fields that describe one input control. No choice list or edit
        /// mask is set, lengths are 100, 10 and 0, colours are given as three semicolon-separated
        /// numbers, and the comparison operator fields are left empty.
        /// </summary>
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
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
        }

        /// <summary>
        /// Each Rtf call appends one column to the named row style in call order, so the number of
        /// calls per style must equal the number of values passed to DruP for it. The x styles get
        /// three columns and the p styles get seven.
        /// </summary>
        override public void Init()
        {
            // x00 to x04 share the width codes 37X, 5X and 43X and differ only in alignment and in
            // the flag passed as the fifth argument, which is false for x04.
            Rtf("x00", "37X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.HorzCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "5X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.HorzCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "43X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.HorzCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "37X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.HorzLeft, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "5X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.HorzLeft, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "43X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.HorzLeft, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "37X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.HorzRight, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "5X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.HorzLeft, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "43X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.HorzCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "37X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.HorzRight, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "5X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.HorzLeft, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "43X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.HorzRight, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "37X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.HorzRight, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "5X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.HorzCenter, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "43X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.HorzCenter, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // Column header row: a 6X label column in Arial9 followed by six 13X year columns in
            // bold, matching the seven values of the header DruP call in A00.
            Rtf("p21", "6X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.HorzLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "13X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.HorzLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "13X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.HorzLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "13X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.HorzLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "13X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.HorzLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "13X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.HorzLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "13X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.HorzLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p00 mirrors the p21 widths in regular Arial9; no call shown in this report prints
            // with it.
            Rtf("p00", "6X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.HorzLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "13X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.HorzLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "13X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.HorzLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "13X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.HorzLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "13X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.HorzLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "13X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.HorzLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "13X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.HorzLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Data rows have a left-aligned label column and six right-aligned numeric columns.
            // The three-part format prints positives, negatives with a minus sign, and zero as a
            // blank, so 1234567.5 prints as 1 234 567.50 (decimal mark by culture) and a year with
            // no sales stays empty.
            Rtf("p01", "6X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.HorzLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "{####### ### ##0.00;-####### ### ##0.00; }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.HorzRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "{####### ### ##0.00;-####### ### ##0.00; }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.HorzRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "{####### ### ##0.00;-####### ### ##0.00; }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.HorzRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "{####### ### ##0.00;-####### ### ##0.00; }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.HorzRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "{####### ### ##0.00;-####### ### ##0.00; }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.HorzRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "{####### ### ##0.00;-####### ### ##0.00; }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.HorzRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The total row uses the same widths and number format as p01 but in bold, so "Razem"
            // lines stand out from the data rows.
            Rtf("p02", "6X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.HorzLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "{####### ### ##0.00;-####### ### ##0.00; }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.HorzRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "{####### ### ##0.00;-####### ### ##0.00; }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.HorzRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "{####### ### ##0.00;-####### ### ##0.00; }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.HorzRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "{####### ### ##0.00;-####### ### ##0.00; }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.HorzRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "{####### ### ##0.00;-####### ### ##0.00; }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.HorzRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "{####### ### ##0.00;-####### ### ##0.00; }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.HorzRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Title and spacer rows pass false where the other p styles pass true. Columns three
            // to five use Arial12Bold, and one of them carries the section title na2.
            Rtf("p10", "6X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.HorzLeft, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p10", "13X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.HorzLeft, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p10", "13X", QualaTro.Algor.Fonts.Arial12Bold, QualaTro.Algor.Alignment.HorzLeft, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p10", "13X", QualaTro.Algor.Fonts.Arial12Bold, QualaTro.Algor.Alignment.HorzLeft, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p10", "13X", QualaTro.Algor.Fonts.Arial12Bold, QualaTro.Algor.Alignment.HorzLeft, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p10", "13X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.HorzLeft, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p10", "13X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.HorzLeft, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rozmiar(0, 0);
            Skala(100, 100);
            SeparatorBeforeFirstColumn("x04", false);
            // The 3 in the x01 and x04 border calls equals the three columns declared for the x
            // styles.
            FormatRow("x01", 4, 0, 5, 4, 2, QualaTro.Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, QualaTro.Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            // p10 gets no separator before its first column, and no border calls are made for it
            // here, unlike p21, p01 and p02.
            SeparatorBeforeFirstColumn("p10", false);
            FormatRow("p21", 4, 0, 0, 1, 1, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p01", 1, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // The 7 in the p21, p01 and p02 border calls equals the seven columns each of these
            // styles declares, so adding or removing a year column means changing these calls, the
            // Rtf lists and the queries together.
            TopBorder("p21", 0, 7, 1, 1, System.Drawing.KnownColor.Black);
            BottomBorder("p21", 0, 7, 1, 1, 0, System.Drawing.KnownColor.Black);
            TopBorder("p01", 0, 7, 1, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p01", 0, 7, 1, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("p02", 0, 7, 1, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p02", 0, 7, 1, 2, 0, System.Drawing.KnownColor.Black);
        }
    }
}
