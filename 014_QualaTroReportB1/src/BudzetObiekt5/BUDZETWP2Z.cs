/*
 * Produces a budget-by-task report. For each task it shows the plan at month 1, the cumulative
 * plan through the chosen month, execution, commitments and execution as a percentage of the
 * cumulative plan. A00 sets the plan version and calls RunAlgor/Header with the numbers 90 and 91,
 * which match A90 (the query) and A91 (the heading). It then clears the accumulators t1–t4 and the
 * counters lp_2–lp_4 and passes t1 to SqlSorti. A01 adds each detail row into t2. A02 and A03
 * print subtotals under names cut to 4 and 2 characters, rolling t2 into t3 and t3 into t4. A04
 * prints the grand total from t4. Init defines the six-column row layouts these steps print into.
 */
using QualaTro.Algor;
using QualaTro.Report;
using QualaTro.Report.B1;
using System.Drawing;
using System.Linq;

namespace QualaTro.Report.B1.BudzetObiekt5
{
  public class BUDZETWP2Z : ReportBase
  {

    //******  KWERENDA GLOWNA  ******
    //************  SQL  ************
    public void A90(){
          // Company data is read first into TFirma, so that connection state is used before the
          // main query replaces the command text.
          SqlSetCommand(@"SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
          SqlOpenQuery(0,null);
          TFirma = ReadSelect(0);
        // The innermost part joins two sources with a full join. One is the plan rows (version 2,
        // ksiegi=0) summed per sub4: month 1 only, and months up to :mca. The other is execution
        // from budzet_zadaniowy taken only on the last day of month :mca. For example, mca=4 gives
        // make_date(roka,4,1)+1 month-1 day, the 30th of month 4. The task key is characters 5–10
        // of a 13-character konto_995. Each side gets a different null sentinel, 'xxx' or
        // '00000x', so two missing keys never match each other. Rows whose cumulative plan and
        // execution are both zero are dropped. The result is packed into text arrays for
        // select_do_baz, then summed per name outside it. The percentage is recomputed from those
        // sums, and a[6] is never read.
        s1=@"

select zadanie_nazwa, kwota_plan1, kwota_plan6, kwota_wykon,
kwota_zobow,
       case when kwota_plan6<>0.0 then round(kwota_wykon/kwota_plan6*100,2) else 0.0 end as proc
from (   


select a[1] as zadanie_nazwa,
sum(a[2]::numeric(12,2)) as kwota_plan1,
sum(a[3]::numeric(12,2)) as kwota_plan6,
sum(a[4]::numeric(12,2)) as kwota_wykon,
sum(a[5]::numeric(12,2)) as kwota_zobow

 from iksys.select_do_baz($$

select array[zadanie_nazwa,kwota_plan1::text,kwota_plan6::text,kwota_wykon::text,kwota_zobow::text,proc::text]::text[] as a
from (

                                                        select ( select coalesce(sa.konto_4,zadanie)||'  '||sa.opis as zadanie_nazwa
                                                                from sl_subanal sa
                                                                join sl_anal    an on an.id=sa.id_sl_anal and an.analityka='ZADANIE' and an.rok=:roka
                                                                where sa.kods=zadanie
                                                                limit 1
                                                              ) as zadanie_nazwa,
                                                              coalesce(kwota_plan1,0.0) as kwota_plan1,coalesce(kwota_plan6,0.0) as kwota_plan6,coalesce(kwota_wykon,0.0) as kwota_wykon,coalesce(kwota_zobow,0.0) as kwota_zobow,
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

  ) x

$$::text,':par_oddz') x (baza text,a text[])
group by a[1]
order by a[1]


) as x

                   ";
          // Removing the token turns the quoted ':par_oddz' argument of select_do_baz into an
          // empty string literal, so that argument no longer depends on a bound parameter.
          s1=Replace(s1,":par_oddz","");
          SqlSetCommand(s1);
          // Only roka and mca appear in the query text. The remaining parameters are bound without
          // being referenced there.
          SqlAddParameter<string>("par_oddz","");
          SqlAddParameter("roka",roka);
          SqlAddParameter("ksiegia",ksiegia);
          SqlAddParameter("mca",mca);
          SqlAddParameterT<short>("wersja",wersja);
          SqlOpenQuery(0,null);
      }

    //******  RAPORT  ******
    public void A91(){
          raport_strona=true;
          raport_move=true;

          // The title and the month/year label set here feed the heading that NAGLOWEK0 prints.
          raport_nazwa = "RB-BZ2"+"  :  "+@"PLAN - WYDATKI,KOSZTY "+@" - PGW WP";
          raport_nazwa_rm1 = MiesiacRok(mca,roka);
          raport_nazwa_rm2 = "";

          raport_selekcja=true;
          RunAlgor("NAGLOWEK0",0);
         // Each of the three header rows supplies six texts, one per column defined for p21–p23 in
         // Init. The "4:3" under % states that column 6 is column 4 (execution) divided by column
         // 3 (plan after changes). This matches index 3 over index 2 in A02–A04.
         DruP("p21","Funkcja / zadanie / podzadanie / działanie ","Plan zadania","Plan po zmianach","Wykonanie","Zobowiązanie","%");
         DruP("p22","(nr i nazwa)","na 1.01."+ToString(roka)+" r.","","","","4:3");
         DruP("p23","1","2","3","4","5","6");
      }

    //******  ALGORYTM  ******
    public void A00(){

          // The SQL text keeps p.wersja=2 as a literal, so changing this value alone does not
          // change which plan rows are selected.
          wersja=2;
          selekcja=true;
          // selekcja is true only while the query and header steps run, and it is reset before the
          // tables are set up.
          RunAlgor(raportShort,90);
          Header(raportShort,91);
          selekcja=false;
          TOrder = Tabl(0);
          TKumul = Tabl(4,2,0);
          // All four accumulators start cleared, so totals from an earlier run cannot leak into
          // the first group.
          t1=SqlZerujT(t1);
          t2=SqlZerujT(t2);
          t3=SqlZerujT(t3);
          t4=SqlZerujT(t4);
          // A counter of zero tells the next level to copy rather than add. Without these resets
          // the first subtotal would be added to stale values.
          lp_2 = 0;
          lp_3 = 0;
          lp_4 = 0;
          SqlSorti("t1",TOrder,TKumul);
      }

    //*************************************
    public void A01(){
          // Each detail row is printed as is, with its percentage already computed by the query.
          DruTY("p01",t1);
          // On the first row of a group t2 is overwritten with a copy. Later rows are added
          // element by element, so t2 holds the running sums for the current 4-character group.
          if (lp_2 == 0) t2=TablCopy(t1);
          else t2=TablSum(t2,t1);
          lp_2 = lp_2 + 1;
      }

    //*************************************
    public void A02(){
          // The label is cut to the group prefix. For example, "1234  Opis" becomes "1234".
          t2[0]=Substring(t2[0],0,4);
          // The percentage is recomputed from the summed columns, because summing percentages is
          // wrong: rows at 50% and 100% would give 150. With plan 200 and execution 50 the result
          // is 50/200*100 = 25.00. A zero plan yields 0 instead of dividing by zero.
          if (t2[2]!=decimal.Zero) t2[5]=Round((t2[3]/t2[2])*100,2);
          else t2[5]=0;
          DruTY("p02",t2);
          if (lp_3 == 0) t3=TablCopy(t2);
          else t3=TablSum(t3,t2);
          // Resetting lp_2 makes the next detail row start a new group by copying into t2.
          lp_2 = 0;
          lp_3 = lp_3 + 1;
      }

    //*************************************
    public void A03(){
          // Same rollup as A02, one level higher: the label keeps 2 characters, and the percentage
          // is rebuilt from the t3 sums.
          t3[0]=Substring(t3[0],0,2);
          if (t3[2]!=decimal.Zero) t3[5]=Round((t3[3]/t3[2])*100,2);
          else t3[5]=0;
          DruTY("p02",t3);
          if (lp_4 == 0) t4=TablCopy(t3);
          else t4=TablSum(t4,t3);
          // lp_3 goes back to zero only after t3 has been folded into t4. Doing it earlier would
          // make the next A02 overwrite t3 before this subtotal was carried up.
          lp_3 = 0;
          lp_4 = lp_4 + 1;
      }

    //*************************************
    public void A04(){

          // The grand total has no label. Its percentage again comes from the summed plan and
          // execution, with 0 when the plan is zero.
          t4[0]="";
          if (t4[2]!=decimal.Zero) t4[5]=Round((t4[3]/t4[2])*100,2);
          else t4[5]=0;
          DruTY("p02",t4);
      }

    //********** COMBO ROK/MC *********
    public void A99(){
          // Year/month selection is provided for roka and mca, which the query and title use.
          ComboRokMc(true);
      }

    //*************************************
    public override void Init(){

          // The x00–x04 rows use a 36/37-, 5- and 43-character three-column layout in
          // CourierNew10. These row names are not among those the steps above print to.
          Rtf("x00","37X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("x00","5X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("x00","43X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("x01","36X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("x01","5X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("x01","43X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("x02","36X",Fonts.CourierNew10,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("x02","5X",Fonts.CourierNew10,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("x02","43Z",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("x03","36X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("x03","5X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("x03","43X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("x04","36X",Fonts.CourierNew10,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("x04","5X",Fonts.CourierNew10,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("x04","43X",Fonts.CourierNew10,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
          // p rows have six columns: 49 for the task name, four of 14 for amounts and 8 for the
          // percentage. This matches the six values in each DruP/DruTY call.
          Rtf("p00","49X",Fonts.Arial7,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p00","14X",Fonts.Arial7,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p00","14X",Fonts.Arial7,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p00","14X",Fonts.Arial7,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p00","14X",Fonts.Arial7,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p00","8X",Fonts.Arial7,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p21","49X",Fonts.Arial7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p21","14X",Fonts.Arial7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p21","14X",Fonts.Arial7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p21","14X",Fonts.Arial7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p21","14X",Fonts.Arial7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p21","8X",Fonts.Arial7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p22","49X",Fonts.Arial7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p22","14X",Fonts.Arial7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p22","14X",Fonts.Arial7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p22","14X",Fonts.Arial7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p22","14X",Fonts.Arial7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p22","8X",Fonts.Arial7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p23","49X",Fonts.Arial7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p23","14X",Fonts.Arial7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p23","14X",Fonts.Arial7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p23","14X",Fonts.Arial7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p23","14X",Fonts.Arial7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p23","8X",Fonts.Arial7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          // Detail rows use regular Arial7. The numeric pattern sets two-decimal values with digit
          // groups separated by two spaces.
          Rtf("p01","49Y",Fonts.Arial7,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p01","#######  ###  ##0.00",Fonts.Arial7,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p01","#######  ###  ##0.00",Fonts.Arial7,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p01","#######  ###  ##0.00",Fonts.Arial7,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p01","#######  ###  ##0.00",Fonts.Arial7,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p01","###  ##0.00",Fonts.Arial7,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          // Subtotal and total rows (A02–A04) have the same six columns as p01 but in bold, which
          // sets them apart from detail rows.
          Rtf("p02","49Y",Fonts.Arial7Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p02","#######  ###  ##0.00",Fonts.Arial7Bold,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p02","#######  ###  ##0.00",Fonts.Arial7Bold,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p02","#######  ###  ##0.00",Fonts.Arial7Bold,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p02","#######  ###  ##0.00",Fonts.Arial7Bold,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p02","###  ##0.00",Fonts.Arial7Bold,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

          Rozmiar(0,0);
          Skala(100,100);
          SeparatorBeforeFirstColumn("x04",false);
          // Row spacing, fonts and borders per row style are set after all columns are defined, so
          // each call refers to a style already declared above.
          FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.Black);
          TopBorder("x01",0,3,1,4,KnownColor.Black);
          BottomBorder("x01",0,3,1,2,0,KnownColor.Black);
          FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.Black);
          FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.Black);
          FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.Black);
          BottomBorder("x04",0,3,1,2,0,KnownColor.Black);
          FormatRow("p21",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
          FormatRow("p22",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
          FormatRow("p23",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
          FormatRow("p01",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
          FormatRow("p02",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
          TopBorder("p21",0,6,2,2,KnownColor.Black);
          BottomBorder("p21",0,6,2,2,0,KnownColor.Black);
          TopBorder("p22",0,6,2,2,KnownColor.Black);
          BottomBorder("p22",0,6,2,2,0,KnownColor.Black);
          TopBorder("p23",0,6,2,2,KnownColor.Black);
          BottomBorder("p23",0,6,2,2,0,KnownColor.Black);
          TopBorder("p01",0,6,0,2,KnownColor.Black);
          BottomBorder("p01",0,6,1,2,0,KnownColor.Black);
          TopBorder("p02",0,6,0,2,KnownColor.Black);
          BottomBorder("p02",0,6,1,2,0,KnownColor.Black);
      }

    //****** KONIEC MODULU RAPORTU ******
  }
}
