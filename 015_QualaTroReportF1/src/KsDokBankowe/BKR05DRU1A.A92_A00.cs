/*
 * A00 resets the counters and the ts, tr and tobr total tables, then runs A90, Header, Footer and
 * SqlSorti; A92 prints the ts and tr totals and then zeroes ts.
 */
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Report.F1;
using QualaTro.Report.F1.KsDokBankowe;
namespace QualaTro.Report.F1.KsDokBankowe
{
   public partial class BKR05DRU1A :Algor.ReportBase
   {        
		
		 #region - A92 -
		 
		 public void A92 ()
         			 {
         			base.p = 1;
			
			DruP ("p08", "", "", "", "", "", "", "Strona razem" , "", base.ts[0], base.ts[1]);
			DruP ("p08", base.kon_rap, "", "", "", "", "", "Narastająco razem" , "", base.tr[0], base.tr[1]);
			// Only ts is zeroed here, so tr keeps its values from page to page.
			base.ts  = Tabl (0m, 0m);
			}
         		
		#endregion

		 #region - A00 -
		 public void A00()
         		{
			
			base.ilosc_poz  = 0;
			base.ilosc_pow  = 0;
			base.d_ks		= "";
			base.sum			= 0;
			
			  base.il_kp=0;
			  base.il_kw=0;
			  base.il_poz=0;
			  
			base.pocz_rap 	= "Początek wyciągu";
			base.kon_rap	= "";
			base.ts			=Tabl(0m,0m);
			base.tr			=Tabl(0m,0m);
			base.tobr		=Tabl(0m,0m);
			base.raport		="BKR05DRU1A";
			
			A90();
			Header(base.raport , 91);
		    Footer(base.raport , 92);
			
						
			// pocz_rap keeps its start text only while A90, Header and Footer run, and kon_rap
			// stays empty until after them.
			base.pocz_rap	="";
			// SqlSorti gets empty order and accumulation tables.
			base.TOrder =Tabl(0);
			base.TKumul =Tabl(0);
			SqlSorti("t", base.TOrder, base.TKumul);
			base.kon_rap	="Koniec wyciągu";

        		}
		#endregion

   }
   }
