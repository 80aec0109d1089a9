/*
 * Runs a monthly cost settlement. It asks one question up front, then posts amounts section by
 * section using the ZS helper calls. Most sections follow the same steps: read a base amount into
 * ll, add two sums into lm, pass both to ZSWSP, then make two ZSN calls for the 501 and 503
 * account groups. Section 2 is different: it reads material amounts per account from SQL and
 * splits five cost pools across those accounts in proportion. The fields ll, lm, x1, x2, konto,
 * R_MAT and the views "Q"/"R" are shared and overwritten from one section to the next, so each
 * section must set them before it uses them.
 */
using System.Linq;
using QualaTro.Algor;
using Drawing = System.Drawing;

namespace QualaTro.Algor.Koszty.Kosztykra
{
public partial class ROZKOSZTKRA : ReportBase
{

  public void A01()
  {
  // ms holds the answer to the question; the only later check is ms==6, which switches both
  // material queries to kraty_matb instead of kraty_mat.
  var ms = ShowM("Czy wykonać rozliczenie w oparciu o nową tabelę materiałów ?"
      ,"Rozliczenie kosztów", 4, 1);
  ProgressStart();
  // These setup calls run once, before any ZSINIT("opis", ...) call that starts a group of
  // postings.
  ZSINIT(aaa);
  ZSINIT("id_ks_oddzial", o);
  //=======================================================================
  // RACHUNKOWOŚĆ I KALKULACJA KOSZTĘW RODZAJOWYCH
  //=======================================================================

  #region 1. koszty bezp. na biezace wyroby gotowe nr 521

ZSINIT("sdowo","KO1");
ZSINIT("opis","Koszty sprzedaży wyr.gotowych");
  ZSP("mw","524xxxxxxx","...",1  ,"711xxxxxxx3",2  ,"524xxxxxxx999") ;
  ZSP("mw","525xxxxxxx","...",1  ,"713xxxxxxx3",2  ,"525xxxxxxx999") ;

ZSINIT("opis","Koszty sprzedaży tow. i materiałów");
  ZSP("mw","5261","...",1  ,"7322",2  ,"5261999") ;
  ZSP("mw","5262","...",1  ,"7422",2  ,"5262999") ;

ZSINIT("opis","Odchylenia od cen");

  // ll is posted once from 40101 to 490 with ZSS, and then passed to ZSWSP together with lm, the
  // sum of the 501 and 503 amounts.
  ll  = ZSO("sw","320","")   ;
  x1  = ZSO("mw","501.......","101")  ;
  x2  = ZSO("mw","503.......","101") ;
  ZSS(1,"40101",2,"490",ll) ;

  lm  = (x1 + x2)  ;
  ZSWSP(ll,(lm))   ;
  // In each ZSN pair, the 501 call passes true,false and the 503 call passes false,true; every
  // later section keeps the same order.
  ZSN("mw","501xxxxxxx","101",1  ,"501xxxxxxx101",2  ,"320",true,false) ;
  ZSN("mw","503xxxxxxx","101",1  ,"503xxxxxxx101",2  ,"320",false,true) ;
  #endregion

  #region 2. koszty bezp. na bieżące wyroby gotowe nr 522

ZSINIT("opis","Rozliczenie płac 522");
  #region sprz. rolnicza
  // Both queries return only accounts starting with 501 that have a non-zero kw_rk for the given
  // rok/mc, sorted by konto, so the rows come back in a fixed order.
  if (ms==6)  //1. mat. bezp. z nakładanie procentowego
  { SqlSetCommand(@" select konto, kw_rk from kraty_matb where coalesce(konto,'') ~ '^501'
 and coalesce(kw_rk,0.0)<>0.0 and (rok,mc)=(:rok,:mc) order by konto "
    ); 
  }
  else
  {
   SqlSetCommand(@" select konto, kw_rk from kraty_mat where coalesce(konto,'') ~ '^501'
 and coalesce(kw_rk,0.0)<>0.0 and (rok,mc)=(:rok,:mc) order by konto "
    );
  }
  // These values fill the :rok and :mc placeholders in the command chosen above.
  SqlAddParameter("rok",rok);
  SqlAddParameter("mc",mc);
  SqlOpenQuery(3);
  DTVSqlLoad(3,"Q",-1);
  DTVSum("Q","R","0");
  // R_MAT is read from column 3 of summary row "0", the same column index w_mat reads for each
  // row, and it divides every share.
  R_MAT = DTVRead("R","0",3);
  p601  = ZSO("sw","522601","");    //koszty
  p611  = ZSO("sw","522611","");
  p701  = ZSO("sw","522701","");
  p711  = ZSO("sw","522711","");
  p721  = ZSO("sw","522721","");
  s601  = ToDecimal(0d);  //bieżące łączne zużycie
  s611  = ToDecimal(0d);
  s701  = ToDecimal(0d);
  s711  = ToDecimal(0d);
  s721  = ToDecimal(0d);
  il = DTVCount("Q");
  // If no rows come back, the loop and the difference step are both skipped, so the 522 pools of
  // this block are not posted at all.
  if (il>0)
  { for (int cx=1;cx<=il;cx++)
   { keyV = DTVReadKeyV("Q",cx);
    konto = DTVRead("Q",keyV,2);
    w_mat = DTVRead("Q",keyV,3);
// Each pool is split in proportion to w_mat/R_MAT and rounded to 2 places; for example, p601=100
// over three rows with w_mat=1 and R_MAT=3 gives 33.33 per row, so s601 ends at 99.99.
x = Round( p601 * w_mat / R_MAT ,2);
    s601 = s601 + x;
    ZSS(1,konto+"601",2,"522601",x);
    //611
x = Round( p611 * w_mat / R_MAT ,2);
    s611 = s611 + x;
    ZSS(1,konto+"611",2,"522611",x);
    //701
x = Round( p701 * w_mat / R_MAT ,2);
    s701 = s701 + x;
    ZSS(1,konto+"701",2,"522701",x);
    //711
x = Round( p711 * w_mat / R_MAT ,2);
    s711 = s711 + x;
    ZSS(1,konto+"711",2,"522711",x);
    //721
x = Round( p721 * w_mat / R_MAT ,2);
    s721 = s721 + x;
    ZSS(1,konto+"721",2,"522721",x);
   }
   //różnica
   if (p601!=s601)
   { ZSS(1,konto+"601",2,"522601",(p601-s601));
   }
   if (p611!=s611)
   { ZSS(1,konto+"611",2,"522611",(p611-s611));
   }
   if (p701!=s701)
   { ZSS(1,konto+"701",2,"522701",(p701-s701));
   }
   if (p711!=s711)
   { ZSS(1,konto+"711",2,"522711",(p711-s711));
   }
   if (p721!=s721)
   { ZSS(1,konto+"721",2,"522721",(p721-s721));
   }
  }
  // Both views are removed here because the 503 block loads into the same names "Q" and "R".
  DTVRemove("R");
  DTVRemove("Q");
  #endregion   // sprzyt, rolnicza

  #region sprz. obr.
  // This block repeats the 501 split for accounts starting with 503, using pools 522602 to 522722
  // and the same rounding step.
  if (ms==6) 
  SqlSetCommand(@" select konto, kw_rk from kraty_matb where coalesce(konto,'') ~ '^503'
 and coalesce(kw_rk,0.0)<>0.0 and (rok,mc)=(:rok,:mc) order by konto "
    ); 
  else
  SqlSetCommand(@" select konto, kw_rk from kraty_mat where coalesce(konto,'') ~ '^503'
 and coalesce(kw_rk,0.0)<>0.0 and (rok,mc)=(:rok,:mc) order by konto "
    ); 
  SqlAddParameter("rok",rok);
  SqlAddParameter("mc",mc);
  SqlOpenQuery(3);
  DTVSqlLoad(3,"Q",-1);
  DTVSum("Q","R","0");
  R_MAT = DTVRead("R","0",3);
  p602  = ZSO("sw","522602","");    //koszty
  p612  = ZSO("sw","522612","");
  p702  = ZSO("sw","522702","");
  p712  = ZSO("sw","522712","");
  p722  = ZSO("sw","522722","");
  s602  = ToDecimal(0d);  //bieżące łączne zużycie
  s612  = ToDecimal(0d);
  s702  = ToDecimal(0d);
  s712  = ToDecimal(0d);
  s722  = ToDecimal(0d);
  il = DTVCount("Q");
  if (il>0)
  { for (int cx=1;cx<=il;cx++)
   { keyV = DTVReadKeyV("Q",cx);
    konto = DTVRead("Q",keyV,2);
    w_mat = DTVRead("Q",keyV,3);
x = Round( p602 * w_mat / R_MAT ,2);
    s602 = s602 + x;
    ZSS(1,konto+"602",2,"522602",x);
    //612
x = Round( p612 * w_mat / R_MAT ,2);
    s612 = s612 + x;
    ZSS(1,konto+"612",2,"522612",x);
    //702
x = Round( p702 * w_mat / R_MAT ,2);
    s702 = s702 + x;
    ZSS(1,konto+"702",2,"522702",x);
    //712
x = Round( p712 * w_mat / R_MAT ,2);
    s712 = s712 + x;
    ZSS(1,konto+"712",2,"522712",x);
    //722
x = Round( p722 * w_mat / R_MAT ,2);
    s722 = s722 + x;
    ZSS(1,konto+"722",2,"522722",x);
   }
   //różnica
   if (p602!=s602)
   { ZSS(1,konto+"602",2,"522602",(p602-s602));
   }
   if (p612!=s612)
   { ZSS(1,konto+"612",2,"522612",(p612-s612));
   }
   if (p702!=s702)
   { ZSS(1,konto+"702",2,"522702",(p702-s702));
   }
   if (p712!=s712)
   { ZSS(1,konto+"712",2,"522712",(p712-s712));
   }
   if (p722!=s722)
   { ZSS(1,konto+"722",2,"522722",(p722-s722));
   }
  }
  DTVRemove("R");
  DTVRemove("Q");
  #endregion   // sprzyt, obr.
  #endregion

  #region 3. koszty bezp. ogólne nr 521

ZSINIT("opis","Koszty ogólne 521");
  // Each of the four steps reads its own ll but recalculates x1 and x2 from the same 6.. patterns,
  // because lm must be set right before every ZSWSP call.
  ll  = ZSO("mw","5211","010")   ;
x1 = ZSO("mw","501.......","6..") ;
x2 = ZSO("mw","503.......","6..") ;
  lm  = (x1+x2)  ;
  ZSWSP(ll,(lm))   ;
  ZSN("mw","501xxxxxxx","6..",1,"501xxxxxxx010",2,"5211999",true,false) ;
  ZSN("mw","503xxxxxxx","6..",1,"503xxxxxxx010",2,"5211999",false,true) ;

  ll  = ZSO("mw","5211","020")   ;
  x1  = ZSO("mw","501.......","6..")  ;
  x2  = ZSO("mw","503.......","6..") ;
  lm  = (x1+x2)  ;
  ZSWSP(ll,(lm))   ;
  ZSN("mw","501xxxxxxx","6..",1,"501xxxxxxx020",2,"5211999",true,false) ;
  ZSN("mw","503xxxxxxx","6..",1,"503xxxxxxx020",2,"5211999",false,true) ;

  ll  = ZSO("sw","5211","...")   ;
  x1  = ZSO("mw","501.......","6..")  ;
  x2  = ZSO("mw","503.......","6..") ;
  lm  = x1+x2  ;
  ZSWSP(ll,(lm))   ;
  ZSN("mw","501xxxxxxx","6..",1,"501xxxxxxx997",2,"5211999",true,false) ;
  ZSN("mw","503xxxxxxx","6..",1,"503xxxxxxx997",2,"5211999",false,true) ;

  ll  = ZSO("sw","5210","...")   ;
  x1  = ZSO("mw","501.......","6..")  ;
  x2  = ZSO("mw","503.......","6..") ;
  lm  = (x1+x2)  ;
  ZSWSP(ll,(lm))   ;
  ZSN("mw","501xxxxxxx","6..",1,"501xxxxxxx998",2,"5210999",true,false) ;
  ZSN("mw","503xxxxxxx","6..",1,"503xxxxxxx998",2,"5210999",false,true) ;
  #endregion

  #region 4. koszty zarządu nr 555

ZSINIT("opis","Koszty zarzadu 555");
  // This step repeats the same pattern for 555, but sends the results to 901/903 accounts.
  ll  = ZSO("sw","555","...")   ;
  x1  = ZSO("mw","501.......","6..")  ;
  x2  = ZSO("mw","503.......","6..") ;
  lm  = (x1+x2)  ;
  ZSWSP(ll,(lm))   ;
  ZSN("mw","501xxxxxxx","6..",1,"901xxxxxxx",2,"555999",true,false) ;
  ZSN("mw","503xxxxxxx","6..",1,"903xxxxxxx",2,"555999",false,true) ;
  #endregion

  // This closes the progress display that ProgressStart opened at the beginning.
  ProgressStop();
  }
}
}
