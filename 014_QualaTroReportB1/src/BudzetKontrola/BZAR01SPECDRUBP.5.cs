using System.Data.SqlClient;
using System.Xml.Serialization;
using class_biz_lib;
using class_kalk_lib;
using kendo_report_lib;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraEditors;
using static krak_val_lib.Krak;
using static krak_val_lib.Krak_t;
using static krak_excel_lib.Krak;
namespace QualaTro.Report.B1.BudzetKontrola
{
        using QualaTro.Serdeln; using QualaTro.Algor;    
	public partial class BZAR01SPECDRUBP : ReportBase   
	    {
		public void A03()   
		    {
		     // Last column is t6[4]+t6[6], e.g. 100 and -30 give 70.
		     DruY("p01",t6[19],t6[20],t6[4],t6[2],t6[6], t6[4]+t6[6]);
		     lp_6 = 0;
		    
		    // First pass seeds t5 from t6, later passes add into it, so lp_5 must be zero before
		    // the first call.
		    if(lp_5 == 0)
		    t5 = TablCopy(t6);
		    
		    else
		    t5   =  TablSum(t5,t6);
		    lp_5++;
		    }     
	    }
    }
