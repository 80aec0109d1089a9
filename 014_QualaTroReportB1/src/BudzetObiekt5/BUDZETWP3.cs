/*
 * Builds a task-budget report that compares, for each task, the month-1 plan, the cumulative plan
 * up to the chosen month, execution, commitments and their percentage. A00 drives the run: it sets
 * plan version 2, runs steps 90 and 91 with selection on, clears four accumulators and sorts the
 * rows under the break list 4, 2, 0. A01 prints each detail row and adds it into t2. A02, A03 and
 * A04 then print ever wider totals, each folding its level into the next and recomputing the
 * percentage from summed amounts. Init declares the row styles these steps print with.
 */
using System.Drawing;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt5
{
    /// <summary>
    /// Shared state across A00–A04: t1 is the row A01 prints, and t2, t3 and t4 accumulate the
    /// three total levels. The counters lp_2, lp_3 and lp_4 tell each level whether to copy or add
    /// the next row; A00 must clear all of them before sorting.
    /// </summary>
    public class BUDZETWP3: ReportBase
    {
        /// <summary>
        /// Fills TFirma with the firm header data, then opens the main query. Its six columns
        /// (name, month-1 plan, cumulative plan, execution, commitments, percent) are the positions
        /// 0 to 5 that A01–A04 read by index.
        /// </summary>
        public void A90()
        {
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
            SqlOpenQuery();
            TFirma = ReadSelect();

            // The inner text sums version-2 plan per task code sub4, once for month 1 and once for
            // months 1 to :mca. It full-joins that plan to execution and commitments dated the
            // last day of month :mca, keyed on characters 5–10 of 13-character konto_995. The
            // coalesce sentinels 'xxx' and '00000x' differ, so a missing key on either side never
            // pairs. Rows with neither plan nor execution are dropped. select_do_baz returns one
            // text array per row; the outer levels sum these by name and recompute percent, so
            // plan 200 with execution 50 gives 25.00, and a zero plan gives 0.
            s1 = @"select zadanie_nazwa,kwota_plan1,coalesce(kwota_plan6,0.0) as kwota_plan6, coalesce(kwota_wykon,0.0) as kwota_wykon,kwota_zobow,
                   case when kwota_plan6<>0.0 then round(kwota_wykon/kwota_plan6*100,2) else 0.0 end as proc
            from (
                select a[1] as zadanie_nazwa,sum(a[2]::numeric) as kwota_plan1,sum(a[3]::numeric) as kwota_plan6,
                       sum(a[4]::numeric) kwota_wykon, sum(a[5]::numeric) as kwota_zobow
                from(
            		    select *
            			 from iksys.select_do_baz('select array[zadanie_nazwa,kwota_plan1::text,kwota_plan6::text,kwota_wykon::text,kwota_zobow::text,proc::text  ]::text[] as a
            			                           from (
                                                       select ( select coalesce(sa.konto_4,zadanie)||''  ''||sa.opis as zadanie_nazwa
                                                                from sl_subanal sa
                                                                join sl_anal    an on an.id=sa.id_sl_anal and an.analityka=''ZADANIE'' and an.rok=:roka
                                                                where sa.kods=zadanie
                                                                limit 1
                                                              ) as zadanie_nazwa,
                                                              kwota_plan1,kwota_plan6,kwota_wykon,kwota_zobow,
                                                              case when kwota_plan6<>0.0 then round(kwota_wykon/kwota_plan6,2)*100 else 0.0 end as proc
                                                       from (
                                                              select coalesce(max(zadanie0),max(bz.zadanie)) as zadanie_nazwa,
                                                                     max(kwota_plan1) as kwota_plan1, max(kwota_plan6) as kwota_plan6,
                                                                     sum(kwota_995) as kwota_wykon, sum(kwota_zobow) as kwota_zobow,
                                                                     coalesce(max(bz.zadanie),max(p.sub4)) as zadanie,
                                                                     max(bz.zadanie)
                                                              from (
                                                                     select p.sub4,
                                                                            coalesce(sa.konto_4,p.sub4) as zadanie0,
                                                                            sum(case when pm.mc= 1 then pm.kw_plan0 else 0.0 end) as kwota_plan1,
                                                                            sum(case when pm.mc<=:mca/*(6+6)*/ then pm.kw_plan0 else 0.0 end) as kwota_plan6
                                                                     from ks_planzsz  p
                                                                     join sl_subanal sa on sa.kods=p.sub4
                                                                     join sl_anal    an on an.id=sa.id_sl_anal and an.rok=p.rok
                                                                     join ks_planzsz_m pm on pm.id_ks_planzsz=p.id
                                                                     where p.rok=:roka and p.ksiegi=0 and p.wersja=2 and pm.mc<=:mca
                                                                     group by p.sub4, coalesce(sa.konto_4,p.sub4)
                                                                   ) p
                                                              full join (
                                                                          select sum(kwota_995) as kwota_995, sum(kwota_zobow) as kwota_zobow, substring(konto_995,5,6) as zadanie
                                                                          from  budzet.budzet_zadaniowy  
                                                                          where rok=:roka and (rok,mc)<=(:roka,:mca) 
                                                                                 and data=(make_date(:roka,:mca,1)+interval ''1 month''-interval ''1 day'')::date and length(coalesce(konto_995,''''))=13  
                                                                          group by substring(konto_995,5,6)   
                                                                        ) bz   on coalesce(zadanie,''xxx'')=coalesce(p.sub4,''00000x'') 
                                                              group by p.sub4,bz.zadanie
                                                              order by zadanie_nazwa
                                                            ) x
                                                        where coalesce(kwota_plan6,0.0)<>0.0 or coalesce(kwota_wykon,0.0)<>0.0
                                                        order by zadanie_nazwa
            				             ) x
            				            '::text)
            		       x (baza text,a text[])
            		) y
            	group by a[1]
               ) z
            order by zadanie_nazwa
                   ";

            // The inner query reaches select_do_baz as quoted text, where the driver binds no
            // parameter, so the chosen year and month are put in as numbers before the command is set.
            s1 = Replace(s1, ":roka", ToString(ToInt(this.roka)));
            s1 = Replace(s1, ":mca", ToString(ToInt(this.mca)));
            // Later steps address the result by column position, so the select list order must
            // stay aligned with the indexes 2, 3 and 5 used in A02–A04.
            SqlSetCommand(s1);
            SqlAddParameter("roka",this.roka);
            SqlAddParameter("ksiegia",this.ksiegia);
            SqlAddParameter("mca",this.mca);
            SqlAddParameterT("wersja",this.wersja);
            SqlOpenQuery();
        }

        /// <summary>
        /// Sets up the page title and the three header rows. Each header row passes six values, one
        /// for each of the six columns declared for p21, p22 and p23 in Init.
        /// </summary>
        public  void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "RB-BZ2 :  PLAN - WYDATKI,KOSZTY    WP";
            // The subtitle is built from the same month and year that A90 writes into the query,
            // so the label matches the data.
            raport_nazwa_rm1 = MiesiacRok(mca,roka);
            raport_nazwa_rm2 = "";

            raport_selekcja = true;
            RunAlgor("NAGLOWEK0");

            // Column 6 is the percentage; the "4:3" under it in p22 means execution (column 4)
            // over plan after changes (column 3). This is the ratio A02–A04 recompute.
            DruP("p21","Funkcja / zadanie / podzadanie / działanie ","Plan zadania","Plan po zmianach","Wykonanie","Zobowiązanie","%");
            // Only the plan column carries the year, read from roka.
            DruP  ("p22", "(nr i nazwa)"         ,"na 1.01."+roka.ToString()+" r."  ,""                 ,""            ,""      ,"4:3");
            DruP  ("p23","1"                    ,"2"                                   ,"3"                       ,"4"           ,"5" ,"6");
        }

        /// <summary>
        /// Entry sequence for the report. Selection and header run before the accumulators are
        /// cleared, and the sort comes last because it feeds A01–A04.
        /// </summary>
        public void A00()
        {
            // A90 passes wersja as a parameter, while the inner text filters on p.wersja=2
            // directly.
            this.wersja = 2;              // plan
            selekcja = true;
            // selekcja is raised only around steps 90 and 91, then dropped before the print steps.
            RunAlgor(raportShort, 90);    // selekcja srodkow
            Header(raportShort, 91);
            selekcja = false;
            // Rows sort on column 0, the name, which begins with the task code. Codes sharing a
            // prefix therefore arrive together.
            this.TOrder = Tabl(new object[] {0});
            // The break list 4, 2, 0 matches the prefix lengths A02 and A03 cut the name to and
            // the blank name A04 prints. These are the three total levels.
            this.TKumul = Tabl(new object[] {4,2,0});
            // All four arrays are zeroed so no totals survive from an earlier run.
            this.t1     = SqlZerujT(t1);
            this.t2     = SqlZerujT(t2);
            this.t3     = SqlZerujT(t3);
            this.t4     = SqlZerujT(t4);
            // With the counters at zero, the first row reaching each level is copied rather than
            // added to stale values.
            this.lp_2   = 0;
            this.lp_3   = 0;
            this.lp_4   = 0;

            SqlSorti("t1", TOrder, TKumul);
        }

        public void A01()
        {
            // Prints one detail row with the regular p01 style.
            DruTY("p01",this.t1);

            // The first row after a reset is copied, so the level-1 total never mixes with the
            // previous group. Later rows are summed column by column.
            if (this.lp_2==0)
                this.t2 = TablCopy(this.t1);
            else
                this.t2 = TablSum(this.t2, this.t1);

            // A02 resets this counter to zero once it has printed the group.
            this.lp_2++;
        }

        public void A02()
        {
            // The group label keeps only the first four characters of the name, the code prefix
            // shared by the group's rows.
            t2[0]  =Substring(t2[0],0,4);
            // The percentage is rebuilt from the summed execution and plan instead of adding row
            // percentages. For example, rows 50/100 and 30/200 give 80/300 = 26.67, not 65.
            if (t2[2]!=0)
                t2[5] = Round(t2[3]/t2[2]*100,2);
            else
                t2[5] = 0;

            // Totals print with p02, the bold copy of p01.
            DruTY("p02",this.t2);

            // The level-1 total is folded into level 2 using the same copy-or-sum rule as A01.
            if (this.lp_3==0)
                this.t3 = TablCopy(this.t2);
            else
                this.t3 = TablSum(this.t3, this.t2);

            // Clearing lp_2 makes A01 copy, not add, the first row of the next group.
            this.lp_2 = 0;
            this.lp_3++;
        }

        public void A03()
        {
            // Level-2 label is the two-character prefix, one step coarser than A02.
            t3[0]  =Substring(t3[0],0,2);
            if (t3[2]!=0)
                t3[5] = Round(t3[3]/t3[2]*100,2);
            else
                t3[5] = 0;

            // Uses p02 like A02, so both total levels look the same in print.
            DruTY("p02",this.t3);
            if (this.lp_4==0)
                this.t4 = TablCopy(this.t3);
            else
                this.t4 = TablSum(this.t4, this.t3);

            // Clearing lp_3 makes A02 copy the first level-1 total of the next level-2 group.
            this.lp_3 = 0;
            this.lp_4++;
        }

        public void A04()
        {
            // The grand total has no code, so its label is emptied.
            t4[0] = "";

            // Same zero-plan guard as the lower levels: a plan of 0 prints 0 rather than dividing.
            if (t4[2]!=0)
                t4[5] = Round(t4[3]/t4[2]*100,2);
            else
                t4[5]=0;

            // No counter is reset here, since A00 clears lp_4 at the start of each run.
            DruTY("p02",this.t4);
        }


        /// <summary>
        /// Only call to ComboRokMc here; roka and mca read by A90 and A91 are not assigned anywhere
        /// in this class.
        /// </summary>
        public  void A99()
        {
            ComboRokMc(true);
        }


        /// <summary>
        /// Each Rtf call appends one column to the named style with a width or number mask, font,
        /// alignment, a flag and three colors. FormatRow and the border calls then set row-wide
        /// spacing and lines.
        /// </summary>
        public override void Init()
        {
            // The x styles each get three columns, with widths 37 or 36, 5 and 43.
            Rtf("x00","37X",Fonts.CourierNew10,Alignment.Left,true      ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x00","5X",Fonts.CourierNew10,Alignment.Left,true      ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x00","43X",Fonts.CourierNew10,Alignment.Left,true      ,KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("x01","36X",Fonts.CourierNew10,Alignment.Right,true      ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x01","5X",Fonts.CourierNew10,Alignment.Right,true      ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x01","43X",Fonts.CourierNew10,Alignment.Right,true      ,KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("x02","36X",Fonts.CourierNew10,Alignment.Fill,false      ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x02","5X",Fonts.CourierNew10,Alignment.Right,false         ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x02","43Z",Fonts.CourierNew10,Alignment.Left,true      ,KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("x03","36X",Fonts.CourierNew10,Alignment.Fill,true      ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x03","5X",Fonts.CourierNew10,Alignment.Right,true      ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x03","43X",Fonts.CourierNew10,Alignment.Fill,true      ,KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("x04","36X",Fonts.CourierNew10,Alignment.Fill,false      ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x04","5X",Fonts.CourierNew10,Alignment.Left,false      ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x04","43X",Fonts.CourierNew10,Alignment.Left,false      ,KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p00, p21, p22 and p23 share the widths 49, 14, 14, 14, 14 and 8, one per report
            // column. A header cell lines up above its data cell only while these match p01 and
            // p02.
            Rtf("p00","49X",Fonts.Arial7   ,Alignment.Left ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00","14X",Fonts.Arial7   ,Alignment.Left ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00","14X",Fonts.Arial7   ,Alignment.Left ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00","14X",Fonts.Arial7   ,Alignment.Left ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00","14X",Fonts.Arial7   ,Alignment.Left ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00","8X",Fonts.Arial7   ,Alignment.Left ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p21","49X",Fonts.Arial7   ,Alignment.Right ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21","14X",Fonts.Arial7    ,Alignment.Right ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21","14X",Fonts.Arial7    ,Alignment.Right ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21","14X",Fonts.Arial7    ,Alignment.Right ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21","14X",Fonts.Arial7    ,Alignment.Right ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21","8X",Fonts.Arial7    ,Alignment.Right ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22","49X",Fonts.Arial7    ,Alignment.Right ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22","14X",Fonts.Arial7    ,Alignment.Right ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22","14X",Fonts.Arial7    ,Alignment.Right ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22","14X",Fonts.Arial7    ,Alignment.Right ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22","14X",Fonts.Arial7    ,Alignment.Right ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22","8X",Fonts.Arial7    ,Alignment.Right ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p23","49X",Fonts.Arial7    ,Alignment.Right ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23","14X",Fonts.Arial7    ,Alignment.Right ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23","14X",Fonts.Arial7    ,Alignment.Right ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23","14X",Fonts.Arial7    ,Alignment.Right ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23","14X",Fonts.Arial7    ,Alignment.Right ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23","8X",Fonts.Arial7    ,Alignment.Right ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The detail style takes a text cell for the name, then four amount masks and a
            // shorter mask for the percentage.
            Rtf("p01","49Y",Fonts.Arial7   ,Alignment.Left ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01","#######  ###  ##0.00",Fonts.Arial7   ,Alignment.Fill ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01","#######  ###  ##0.00",Fonts.Arial7   ,Alignment.Fill ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01","#######  ###  ##0.00",Fonts.Arial7   ,Alignment.Fill ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01","#######  ###  ##0.00",Fonts.Arial7   ,Alignment.Fill ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01","###  ##0.00",Fonts.Arial7   ,Alignment.Fill ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p02 repeats p01's widths and masks in Arial7Bold, so totals from A02–A04 stand out
            // from detail lines.
            Rtf("p02","49Y",Fonts.Arial7Bold   ,Alignment.Left ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02","#######  ###  ##0.00",Fonts.Arial7Bold   ,Alignment.Fill ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02","#######  ###  ##0.00",Fonts.Arial7Bold   ,Alignment.Fill ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02","#######  ###  ##0.00",Fonts.Arial7Bold   ,Alignment.Fill ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02","#######  ###  ##0.00",Fonts.Arial7Bold   ,Alignment.Fill ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02","###  ##0.00",Fonts.Arial7Bold   ,Alignment.Fill ,true    ,KnownColor.Black, KnownColor.Black, KnownColor.White);


            Rozmiar(0,0);
            Skala(100,100);

            SeparatorBeforeFirstColumn("x04", false);

            // FormatRow and the border calls refer to styles by the same names used in the Rtf
            // calls above, so a renamed style must change in both places.
            FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.Black);
            TopBorder("x01", 0, 3,1, 4, KnownColor.Black);
            BottomBorder("x01", 0, 3, 1,2,0, KnownColor.Black);

            FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.Black);

            FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.Black);

            FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.Black);
            BottomBorder("x04", 0, 3,1, 2,0, KnownColor.Black);

            FormatRow("p21",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p22",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p23",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);

            FormatRow("p01",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p02",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);

            // The three header rows take borders with the value 2 above and below, while p01 and
            // p02 use 0 above and 1 below.
            TopBorder("p21", 0, 6,2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 6,2, 2,0, KnownColor.Black);
            TopBorder("p22", 0, 6,2, 2, KnownColor.Black);
            BottomBorder("p22", 0, 6,2, 2,0, KnownColor.Black);

            TopBorder("p23", 0, 6,2, 2, KnownColor.Black);
            BottomBorder("p23", 0, 6,2, 2,0, KnownColor.Black);
            TopBorder("p01", 0, 6,0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 6,1, 2,0, KnownColor.Black);
            TopBorder("p02", 0, 6,0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 6,1, 2,0, KnownColor.Black);
        }
    }
}
