#pragma warning disable 109
#pragma warning restore 169, 414, 219
using QualaTro.Report;
using QualaTro.Report.B1;
using System.Drawing;using System.Drawing.Printing;
namespace QualaTro.Report.B1.Budzet1{
    /// <summary>
    /// Prognoza wg. kosztów własnych Podmiotu, kosztów jednostkowych wykonanych usług i limitów przez niego nabytych
    /// </summary>
    public partial class BUDZETW3:QualaTro.Algor.ReportBase {
        public void A02(){
            
            lp = lp + 1;
            #region Kolumny - Przekroczenie limitu kwotowego
            #region Wykonania - BUDZET - Wewnetrzny
            // With il_mc at 0 the monthly sum is used, otherwise the cumulative one. A negative
            // result means the limit is exceeded: limit 100 and usage 130 give -30.
            if (il_mc==0) {
            if (!IsEmpty(t1[11])) {
            przekr_limit_kw = t1[11] - sum_auto_mc;
            }
            else {
            // With no limit value, any usage gives a negative result.
            przekr_limit_kw = 0 - sum_auto_mc;
            }
            }//if(il_mc==0
            else {
            przekr_limit_kw = t1[11] - sum_auto_narast;
            } // else if(il_mc==0
            if(przekr_limit_kw < 0 && t1[11] != 0) {
            
            DruY("p02",
            lp
            ,t1[0]
            ,t1[10]
            ,sum_auto_mc
            ,sum_auto_narast
            ,tpal[2] + tpoz[2]
            ,tpal[3] + tpoz[3]
            ,tpal[4] + tpoz[4]
            ,tpal[5] + tpoz[5]
            ,tpal[6] + tpoz[6]
            ,tpal[7] + tpoz[7]);
            
            tkzbpal=TablSum(tkzbpal,tpal); //Podsumowanie ukladu kol 14 i 20
            tkzbpoz=TablSum(tkzbpoz,tpoz);
            }
            else {
            
            DruY("p02",
            lp
            ,t1[0]
            ,t1[10]
            ,sum_auto_mc
            ,sum_auto_narast
            ,tpal[2] + tpoz[2]
            ,tpal[3] + tpoz[3]
            ,tpal[4] + tpoz[4]
            ,tpal[5] + tpoz[5]
            ,tpal[6] + tpoz[6]
            ,tpal[7] + tpoz[7]);
            
            tkzbpal=TablSum(tkzbpal,tpal); //Podsumowanie ukladu kol 14 i 20
            tkzbpoz=TablSum(tkzbpoz,tpoz);
            }
            #endregion
            #endregion

            // Reset only after TablSum has added these arrays into tkzbpal and tkzbpoz. Otherwise
            // this row would be lost from the summary or counted again in the next row.
            tpal = Tabl(new object[]{0,0,0,0,0,0,0,0}); //Momentalne zerowanie - aby pomagalo obliczyc podsumowanie
            tpoz = Tabl(new object[]{0,0,0,0,0,0,0,0}); //Momentalne zerowanie - aby pomagalo obliczyc podsumowanie

            // Accumulate before the per-row sums are zeroed below.
            sum_kzb_mc = sum_kzb_mc + sum_auto_mc;
            sum_kzb_narast = sum_kzb_narast + sum_auto_narast;

            sum_auto_mc = 0; //narast i il_mc sa zerowane
            sum_auto_narast = 0; // narast i il_mc sa zerowane
            sum_auto_mc_il = 0; // narast i il_mc sa zerowane
            sum_auto_narast_il = 0; // narast i il_mc sa zerowane
            x = 2;
        }
    }
}
