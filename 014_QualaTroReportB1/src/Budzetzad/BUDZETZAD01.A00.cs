/*
 * A00 clears the error counters, runs step 90 and header step 91 on raportShort, then zeroes the
 * counters lp_0..lp_8 and tables t0..t8 through SqlZerujT and builds tp1..tp3 with Tabl. From n0 =
 * 9-nn it picks one of t1..t7 to pass to SqlSorti with an order array and a cumulation array. It
 * ends by printing a message through DruP for each positive error counter.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzetzad
{
   public partial class BUDZETZAD01 : ReportBase
   {
      public void A00()
      {
//  REPORT XML------------------
          blad_p = 0;                                                                       // BLAD_PLAN
          blad_w = 0;                                                                       // BLAD_WYK
          cnn = (IsEmpty(cnn) ? 0 : cnn);                                          // LICZBA
          selekcja = true;

          this.RunAlgor(raportShort, 90);                                                   // Budżet-Zadania-- PROCES

          this.Header(raportShort, 91);                                                     // dozestawia puste pozycje nagłówka

          lp_0 = 0; lp_1 = 0; lp_2 = 0; lp_3 = 0; lp_4 = 0; lp_5 = 0; lp_6 = 0; lp_7 = 0; lp_8 = 0; 
          t0 = SqlZerujT(t0);
          t1 = SqlZerujT(t1);
          t2 = SqlZerujT(t2);
          t3 = SqlZerujT(t3);
          t4 = SqlZerujT(t4);
          t5 = SqlZerujT(t5);
          t6 = SqlZerujT(t6);
          t7 = SqlZerujT(t7);
          t8 = SqlZerujT(t8);

          tp1 = Tabl(-1,4,5,6,7,8,9,10,11,12);
          tp2 = Tabl(-1,-1,-1,-1,-1,-1,-1,10,11,12);
          tp3 = Tabl(-1,-1,-1,-1,13,-1,-1,-1,-1,-1);

          // For example, nn=1 gives n0=8 and sorts t1; nn=2 gives n0=7 and sorts t2, one more
          // TKumul entry each step. nn=8 gives n0=1, which sorts nothing; any n0 outside 1..8 only
          // sets x.
          n0 = 9-nn;
          switch ((int)n0)
          {
             case 8:   TOrder=Tabl(9);   TKumul=Tabl(0); SqlSorti ("t1", TOrder, TKumul, n0); break;
             case 7:   TOrder=Tabl(11);  TKumul=Tabl(2,0); SqlSorti ("t2", TOrder, TKumul, n0); break;
             case 6:   TOrder=Tabl(13);  TKumul=Tabl(4,2,0); SqlSorti ("t3", TOrder, TKumul, n0); break;
             case 5:   TOrder=Tabl(15);  TKumul=Tabl(6,4,2,0); SqlSorti ("t4", TOrder, TKumul, n0); break;
             case 4:   TOrder=Tabl(17);  TKumul=Tabl(9,6,4,2,0); SqlSorti ("t5", TOrder, TKumul, n0); break;
             case 3:   TOrder=Tabl(19);  TKumul=Tabl(12,9,6,4,2,0); SqlSorti ("t6", TOrder, TKumul, n0); break;
             case 2:   TOrder=Tabl(21);  TKumul=Tabl(10,8,6,4,3,2,0); SqlSorti ("t7", TOrder, TKumul, n0); break;
             case 1:   break;
             default:  x=1; break;
          };
          // DruP is called only for a positive counter, so a run with no errors prints neither
          // line.
          if (blad_p>0)  DruP ("f02","","",blad_p,"Wystąpiły błędy PLANU !!!!");
          if (blad_w>0)  DruP ("e02","","",blad_w,"Wystąpiły błędy WYKONANIA !!!!");

//  --------------------------
      }


   }
}
