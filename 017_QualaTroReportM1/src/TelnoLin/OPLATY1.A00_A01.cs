/*
 * Prepares and runs the OPLATY1 report and accumulates its rows. A00 fills in defaults for unset
 * parameters, zeroes the counters and sums, runs algorithm steps 90 and 91 with selekcja switched
 * on only for step 91, sets header and footer, and sorts table t by column 10. A01 adds each t
 * into t1. A00 must run first, because its reset of lp_1 makes the next A01 call start t1 afresh.
 */
using QualaTro.Report.M1.TelnoLin;

namespace QualaTro.Report.M1.TelnoLin
{
   public partial class OPLATY1 : QualaTro.Algor.ReportBase
  {
    /// <summary>
    /// Declared as object, so these sums hold whatever A00 or later code assigns; A00 starts each
    /// at 0.
    /// </summary>
    object  suma12 ;
    object  suma13 ;
    object  suma14 ;
    object  suma15 ;
    object  suma16 ;
    object  suma17 ;
    object  suma18 ;

    public void A00 ( 
        )
      {
         if(IsEmpty(grupuj) 
            ){
            grupuj = "1" ;

         }
         if(IsEmpty(onlysum) 
            ){
            onlysum = false ;

         }
         if(IsEmpty(przelicz) 
            ){
            przelicz = false ;

         }
         if(IsEmpty(rok_info) 
            ){
            rok_info = 2018 ;

         }
         // Because przelicz defaults to false above, column 11 of p is hidden unless recalculation
         // was requested.
         if(!przelicz 
            ){
            ColumnHide(@"p", 11) ;

         }

         p1             =1;
         suma           =0;
         lp_1           =0;  
         lp             =0;  
         lp2            =0;  
         id_rej         =0;
         suma1          =0;  
         suma2          =0;  
         suma3          =0;
         suma4          =0;  
         suma5          =0;  
         suma6          =0;
         suma7          =0;  
         suma8          =0;
         suma11         =0; 
         suma12         =0; 
         suma13         =0; 
         suma14         =0; 
         suma15         =0; 
         suma16         =0; 
         suma17         =0; 
         suma18         =0;
         raport         = "OPLATY1" ;
         RunAlgor( raport, 90)     ;
           selekcja      =true;
         RunAlgor( raport, 91)     ;
           selekcja      =false;
         Header ( raport, 91) ;
         Footer ( raport, 92) ;
          pocz_rap       ="" ;
          TOrder = Tabl(
              10 
              )          ;
         SqlSorti( "t", TOrder, TKumul) ;
      }

    public void A01 ( 
        )
      {

         // With lp_1 at 0 from A00, the first call copies t into t1; every later call sums t into
         // t1.
         if(lp_1==0 
            ){
            t1 = TablCopy(t) ;

         }else{
            t1 = TablSum(t1, t);


         }
         lp_1=lp_1+1;

      }
  }
}
