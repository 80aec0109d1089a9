/*
 * Closes one group of the report: it prints a summary row with the group's four amounts, adds them
 * to the running rkw_ totals and, when zapis is set, writes them back to the ks_notaods row whose
 * id is TID[0].
 */
using System.Web;
using Microsoft.VisualBasic;
using System.Data.SqlClient;
using QualaTro.Algor;



    namespace QualaTro.Report.F1.FiNotaodsEuro 
{
    public partial class NOTAODSETW:ReportBase
	{
   public void A12()
   {
         
        LineMove( -1, "p03"); 
           DruP("p03","","","","","","","","","","" );
           


          DruP(  "p02" , "" , "" , "" , "" , "" , "Razem" , kw_zap , kw_ods , kw_zap2 , kw_ods2   ); 
        
          // Each call adds the current group's amounts again, so calling it twice for one group
          // counts that group twice.
          rkw_zap=rkw_zap+kw_zap;
          rkw_zap2=rkw_zap2+kw_zap2;
          rkw_ods=rkw_ods+kw_ods;
          rkw_ods2=rkw_ods2+kw_ods2;
              if (zapis) 
              {
                SqlSetCommand(" UPDATE ks_notaods SET kwota=:kwota, kwotaw=:kwotaw, k_odsetek=:k_odsetek, k_odsetekw=:k_odsetekw, lp_max=:lp_max WHERE id=:TID ", 0);
                
                // Parameters are added by name after SqlSetCommand, so their order need not follow
                // the statement's.
                SqlAddParameter("TID",TID[0]);
                SqlAddParameter("kwota",kw_zap);
                SqlAddParameter("kwotaw",kw_zap2);
                SqlAddParameter("k_odsetek",kw_ods);
                SqlAddParameter("k_odsetekw",kw_ods2);
                // The current value of lp is saved as lp_max.
                SqlAddParameter("lp_max",lp);
              
                SqlOpenDml();      
              }
        
   }

}



}
