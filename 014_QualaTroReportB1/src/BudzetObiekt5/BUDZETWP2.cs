/*
 * Produces a report that compares, for each task, the plan at the start of the year, the plan to
 * the chosen month, actual spending, commitments and the actual-to-plan percentage, with two
 * subtotal levels and a grand total. A90 reads the firm row into TFirma, then opens the task query
 * for year roka and month mca. A91 prints the title and the three header rows. A00 sets the flags,
 * passes 90 and 91 to RunAlgor and Header, zeroes the running rows t1 to t4, and starts SqlSorti
 * with the sort and break settings. A01 prints each row and adds it into t2, A02 and A03 print t2
 * and t3 as subtotals and add them into the next level, and A04 prints t4 as the total, all in the
 * cell layouts Init sets up.
 */
using System;
using System.Drawing;     		
using System.Drawing.Printing;     		
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt5
{
    public class BUDZETWP2 : ReportBase
    {  
        /// <summary>
        /// Two queries run in turn here: the firm view is read into TFirma first, and only then is
        /// the task query set, bound and opened.
        /// </summary>
        public void A90()
        {
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
            SqlOpenQuery();               	
            // The cast needs ReadSelect to return an object array; any other non-null result
            // throws InvalidCastException, while null passes through as null.
            TFirma = (Object[])(ReadSelect());
            // The full join keeps tasks that have a plan but no spending, and spending that has no
            // plan. The two null substitutes differ ('xxx' and '00000x'), so two null keys never
            // match each other. Plan is summed per month: kwota_plan1 takes month 1 only,
            // kwota_plan6 takes months 1 to :mca. Rows with zero plan to date and zero actual are
            // dropped. Only 13-character konto_995 values count, and characters 5 to 10 give the
            // task code. The SQL percentage is rounded to two decimals after multiplying, as the
            // subtotals' is: 123.45/1000 gives 12.35. A division by a zero plan gives 0.0.
            s1 = @"
                                                        select ( select coalesce(sa.konto_4,zadanie)||'  '||sa.opis as zadanie_nazwa
                                                                from sl_subanal sa
                                                                join sl_anal    an on an.id=sa.id_sl_anal and an.analityka='ZADANIE' and an.rok=:roka
                                                                where sa.kods=zadanie
                                                                limit 1
                                                              ) as zadanie_nazwa,
                                                              kwota_plan1,coalesce(kwota_plan6,0.0) as kwota_plan6,coalesce(kwota_wykon,0.0) as kwota_wykon, coalesce(kwota_zobow,0.0) as kwota_zobow,
                                                              case when kwota_plan6<>0.0 then round(kwota_wykon/kwota_plan6*100,2) else 0.0 end as proc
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
                                                                            sum(case when pm.mc<=:mca /*(6+6)*/ then pm.kw_plan0 else 0.0 end) as kwota_plan6
                                                                     from ks_planzsz  p
                                                                     join sl_subanal sa on sa.kods=p.sub4
                                                                     join sl_anal    an on an.id=sa.id_sl_anal and an.rok=p.rok
                                                                     join ks_planzsz_m pm on pm.id_ks_planzsz=p.id
                                                                     where p.rok=:roka and p.ksiegi=0 and p.wersja=2 
                                                                           and pm.mc<=:mca
                                                                     group by p.sub4, coalesce(sa.konto_4,p.sub4)
                                                                   ) p
                                                              full join (
                                                                          select sum(kwota_995) as kwota_995, sum(kwota_zobow) as kwota_zobow, substring(konto_995,5,6) as zadanie
                                                                          from  budzet.budzet_zadaniowy
                                                                          where rok=:roka and (rok,mc)<=(:roka,:mca)
                                                                                and data=(make_date(:roka,:mca,1)+interval '1 month'-interval '1 day')::date and length(coalesce(konto_995,''))=13
                                                                          group by substring(konto_995,5,6)
                                                                        ) bz   on coalesce(zadanie,'xxx')=coalesce(p.sub4,'00000x')
                                                              group by p.sub4,bz.zadanie
                                                              order by zadanie_nazwa
                                                            ) x
                                                        where coalesce(kwota_plan6,0.0)<>0.0 or coalesce(kwota_wykon,0.0)<>0.0
                                                        order by zadanie_nazwa
                   ";
                   // Result columns by position are label, plan in month 1, plan to date, actual,
                   // commitments and percentage. A02 to A04 read positions 2, 3 and 5, and Init's
                   // p01 and p02 styles each define six cells to match.
                   SqlSetCommand(s1);
                   // The SQL uses :roka and :mca in several places. mca bounds the months summed
                   // into kwota_plan6, and together with roka it picks the last day of month mca
                   // as the only data date taken from budzet_zadaniowy.
                   SqlAddParameter("roka", roka);
                   SqlAddParameter("ksiegia", ksiegia);
                   SqlAddParameter("mca", mca);
                   // wersja goes through the typed overload as a 16-bit integer; A00 assigns 2 to
                   // it before calling RunAlgor.
                   SqlAddParameterT<Int16>("wersja", wersja);
                   SqlOpenQuery();
        }
        /// <summary>
        /// Sets the report flags and title, takes the title's second part from MiesiacRok(mca,
        /// roka), runs the NAGLOWEK0 algorithm, then prints three header rows whose six cells line
        /// up with the six data columns.
        /// </summary>
        public void A91()
        {
            raport_strona=true; raport_move=true; raport_nazwa= "RB-BZ2  :  PLAN - WYDATKI,KOSZTY  - Oddział";raport_nazwa_rm1=MiesiacRok(mca, roka); raport_nazwa_rm2="";; raport_selekcja=true;; RunAlgor("NAGLOWEK0");
            DruP("p21" ,"Funkcja / zadanie / podzadanie / działanie " , "Plan zadania" , "Plan po zmianach" , "Wykonanie" , "Zobowiązanie" , "%");
            // Column 2 is labelled as the plan on 1 January of roka, which matches kwota_plan1
            // taking month 1 only. Column 6 is marked 4:3 because the percentage is column 4
            // (actual) over column 3 (plan after changes).
            DruP("p22" ,"(nr i nazwa)" ,"na 1.01."+ToString(roka)+" r." ,"","","","4:3");
            // Numbers the columns 1 to 6, the numbering that the 4:3 label above refers to.
            DruP("p23" ,"1","2","3","4","5","6");
        }        
        public void A00()
        {
            wersja=2;
            // The selection flag stays true while steps 90 and 91 run, and it is cleared before
            // the row pass starts.
            selekcja=true; RunAlgor(raportShort,90);Header(raportShort,91);
            selekcja=false;   //----------Macierz     
            // Rows are ordered by column 0, the task label, which is also the order the SQL
            // returns.
            TOrder=Tabl(new Object[] {0});
            //----------Macierz     
            TKumul=Tabl(new Object[] {4,2,0});

            // All four running rows are zeroed so that no figures carry over from an earlier run
            // of the report.
            t1=SqlZerujT(t1);
            t2=SqlZerujT(t2);  
            t3=SqlZerujT(t3);
            t4=SqlZerujT(t4);
            
            // A counter at 0 means its level has no row yet, so the next row is copied in rather
            // than added. This is why t2, t3 and t4 never need zeroing between groups.
            lp_2=0; lp_3=0; lp_4=0;
            SqlSorti("t1",TOrder,TKumul);   
        }
        
        /// <summary>
        /// Prints the row as a plain detail line and then folds it into t2. The first row after a
        /// break is copied and later rows are added, so rows with plans of 500 and 300 leave a plan
        /// of 800 in t2.
        /// </summary>
        public void A01()
	    {
		    DruTY("p01",t1); 
            if (lp_2==0) { t2=TablCopy(t1);} else/*poz.ogolna*/ {t2=TablSum(t2,t1);};
            lp_2+=1;
        }
        
        public void A02()
	    {
                    // The label is cut to its first four characters before t2 goes into t3. That
                    // way t3 starts from the four-character label, which A03 shortens again.
                    t2[0]=Substring(t2[0],0,4);
				  // The percentage is recomputed from the group's summed plan to date and actual
				  // rather than taken from the rows. A plan of 800 and an actual of 200 give
				  // 25.00, and a zero plan gives 0, which avoids dividing by zero.
				  if (t2[2]!=0m)
				  {t2[5]=Round((t2[3]/t2[2]*(100)),2);
			      }
			      else
			      {
				  t2[5]=(0);    
			      };
                // Subtotals print in the bold p02 style; detail rows use p01.
                DruTY("p02",t2);
                if (lp_3==0) { t3=TablCopy(t2);} else/*poz.ogolna*/ {t3=TablSum(t3,t2);};
                // Resetting lp_2 makes the next detail row start t2 afresh by copying, instead of
                // adding to this group's total.
                lp_2=0;
                lp_3+=1;
        }
        /// <summary>
        /// Works one level up in the same way: it cuts the label to two characters, recomputes the
        /// percentage from t3's summed plan and actual, prints t3 in bold and folds it into t4.
        /// Resetting lp_3 makes the next A02 subtotal start t3 again.
        /// </summary>
        public void A03()
	    {
                    t3[0]=Substring(t3[0],0,2);
				  if (t3[2]!=0m)
				  {t3[5]=Round((t3[3]/t3[2]*(100)),2);
			      }
			      else
			      {
				  t3[5]=(0);    
			      };
                DruTY("p02",t3);
                if (lp_4==0) { t4=TablCopy(t3);} else/*poz.ogolna*/ {t4=TablSum(t4,t3);};
                lp_3=0;
                lp_4+=1;
        }
        public void A04()
	    {
                    // The grand-total percentage is worked out like the subtotals, from the summed
                    // columns 3 and 2, with 0 for a zero plan.
                    if (t4[2]!=0m)
				  {t4[5]=Round((t4[3]/t4[2]*(100)),2);
			      }
			      else
			      {
				  t4[5]=(0);    
			      };
            // The label is blanked because t4[0] would otherwise show the two-character prefix of
            // the first group copied in.
            t4[0]="";
                DruTY("p02",t4);

        }

        
        
        public void A99()
        {
            // Passes true to ComboRokMc. roka and mca, which both A90's query and A91's title
            // read, have to hold the wanted year and month before those run.
            ComboRokMc(true);
        }
        
        
        /// <summary>
        /// Registers the cell layouts for each row style before anything prints. The p-styles used
        /// for printing get six Rtf calls each, one for each column of the query rows.
        /// </summary>
        public override void Init()
        {
            Rtf("x00","37X", Fonts.CourierNew10 , Alignment.MiddleLeft,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("x00","5X", Fonts.CourierNew10 , Alignment.MiddleLeft,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("x00","43X", Fonts.CourierNew10 , Alignment.MiddleLeft,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);


            Rtf("x01","36X", Fonts.CourierNew10 , Alignment.MiddleCenter,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("x01","5X", Fonts.CourierNew10 , Alignment.MiddleCenter,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("x01","43X", Fonts.CourierNew10 , Alignment.MiddleCenter,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            
            Rtf("x02","36X", Fonts.CourierNew10 , Alignment.MiddleRight,false, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("x02","5X", Fonts.CourierNew10 , Alignment.MiddleCenter,false, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("x02","43Z", Fonts.CourierNew10 , Alignment.MiddleLeft,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            
            Rtf("x03","36X", Fonts.CourierNew10 , Alignment.MiddleRight,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("x03","5X", Fonts.CourierNew10 , Alignment.MiddleCenter,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("x03","43X", Fonts.CourierNew10 , Alignment.MiddleRight,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);


            Rtf("x04","36X", Fonts.CourierNew10 , Alignment.MiddleRight,false, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("x04","5X", Fonts.CourierNew10 , Alignment.MiddleLeft,false, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("x04","43X", Fonts.CourierNew10 , Alignment.MiddleLeft,false, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            
            
            Rtf("p00","49X", Fonts.Arial7, Alignment.MiddleLeft,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p00","14X", Fonts.Arial7, Alignment.MiddleLeft,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p00","14X", Fonts.Arial7, Alignment.MiddleLeft,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p00","14X", Fonts.Arial7, Alignment.MiddleLeft,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p00","14X", Fonts.Arial7, Alignment.MiddleLeft,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p00","8X", Fonts.Arial7, Alignment.MiddleLeft,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            
            // Header styles p21 to p23 use the widths 49, 14, 14, 14, 14 and 8, centred. These are
            // the same widths as p01 and p02, so each heading sits over its figures.
            Rtf("p21","49X", Fonts.Arial7, Alignment.MiddleCenter,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p21","14X", Fonts.Arial7, Alignment.MiddleCenter,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p21","14X", Fonts.Arial7, Alignment.MiddleCenter,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p21","14X", Fonts.Arial7, Alignment.MiddleCenter,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p21","14X", Fonts.Arial7, Alignment.MiddleCenter,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p21","8X", Fonts.Arial7, Alignment.MiddleCenter,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            
            Rtf("p22","49X", Fonts.Arial7, Alignment.MiddleCenter,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p22","14X", Fonts.Arial7, Alignment.MiddleCenter,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p22","14X", Fonts.Arial7, Alignment.MiddleCenter,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p22","14X", Fonts.Arial7, Alignment.MiddleCenter,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p22","14X", Fonts.Arial7, Alignment.MiddleCenter,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p22","8X", Fonts.Arial7, Alignment.MiddleCenter,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);

            Rtf("p23","49X", Fonts.Arial7, Alignment.MiddleCenter,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p23","14X", Fonts.Arial7, Alignment.MiddleCenter,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p23","14X", Fonts.Arial7, Alignment.MiddleCenter,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p23","14X", Fonts.Arial7, Alignment.MiddleCenter,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p23","14X", Fonts.Arial7, Alignment.MiddleCenter,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p23","8X", Fonts.Arial7, Alignment.MiddleCenter,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);

            // p01, used by A01 for detail rows, left-aligns the label and right-aligns the four
            // amounts with a two-decimal pattern. The percentage cell has a shorter pattern to fit
            // its narrower width.
            Rtf("p01","49Y", Fonts.Arial7, Alignment.MiddleLeft,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p01","#######  ###  ##0.00", Fonts.Arial7, Alignment.MiddleRight,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p01","#######  ###  ##0.00", Fonts.Arial7, Alignment.MiddleRight,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p01","#######  ###  ##0.00", Fonts.Arial7, Alignment.MiddleRight,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p01","#######  ###  ##0.00", Fonts.Arial7, Alignment.MiddleRight,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p01","###  ##0.00", Fonts.Arial7, Alignment.MiddleRight,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            
                                   
            // p02 repeats p01 in bold and serves every subtotal and the grand total printed by
            // A02, A03 and A04.
            Rtf("p02","49Y", Fonts.Arial7Bold, Alignment.MiddleLeft,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p02","#######  ###  ##0.00", Fonts.Arial7Bold, Alignment.MiddleRight,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p02","#######  ###  ##0.00", Fonts.Arial7Bold, Alignment.MiddleRight,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p02","#######  ###  ##0.00", Fonts.Arial7Bold, Alignment.MiddleRight,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p02","#######  ###  ##0.00", Fonts.Arial7Bold, Alignment.MiddleRight,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            Rtf("p02","###  ##0.00", Fonts.Arial7Bold, Alignment.MiddleRight,true, KnownColor.Black ,KnownColor.Black,KnownColor.White);
            



            Rozmiar(0,0);
            Skala(100,100);
            SeparatorBeforeFirstColumn("x04");
            FormatRow("x01",4,0,5,4,2,QualaTro.Algor.Fonts.CourierNew10,KnownColor.Black);
            TopBorder("x01",0,3,1,4);
            BottomBorder("x01",0,3,1,2,0);


            FormatRow("x02",0,0,5,0,0,QualaTro.Algor.Fonts.CourierNew10,KnownColor.Black);
            FormatRow("x03",0,0,5,0,0,QualaTro.Algor.Fonts.CourierNew10,KnownColor.Black);
            FormatRow("x04",1,0,5,0,2,QualaTro.Algor.Fonts.CourierNew10,KnownColor.Black);
            BottomBorder("x04",0,3,1,2,0);

            FormatRow("p21",2,0,0,2,2,QualaTro.Algor.Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p22",1,0,0,2,2,QualaTro.Algor.Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p23",1,0,0,2,2,QualaTro.Algor.Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p01",1,0,0,2,2,QualaTro.Algor.Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p02",1,0,0,2,2,QualaTro.Algor.Fonts.CourierNew12,KnownColor.Black);
            
            // The three header rows share the same top and bottom border settings, and p01 and p02
            // share a different set of their own.
            TopBorder("p21",0,6,2,2);BottomBorder("p21",0,6,2,2,0);
            TopBorder("p22",0,6,2,2);BottomBorder("p22",0,6,2,2,0);
            TopBorder("p23",0,6,2,2);BottomBorder("p23",0,6,2,2,0);
            TopBorder("p01",0,6,0,2);BottomBorder("p01",0,6,1,2,0);
            TopBorder("p02",0,6,0,2);BottomBorder("p02",0,6,1,2,0);
            
            

         }          			

    }
}
