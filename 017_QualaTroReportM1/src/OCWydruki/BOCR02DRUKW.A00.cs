/*
 * Reads panel field values, then runs the report algorithm and header on raportShort before
 * sorting.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
    public partial class BOCR02DRUKW : ReportBase 
    {public void A00(){
TK=ReadFieldPanel(new string[]{"OCR02","id","id_kontr_perso","numer","rok_kal","data","kierowca","nr_rejestracyjny"});
RunAlgor(raportShort,90);
Header(raportShort, 91);
t2=SqlZerujT(t2);
// The order and accumulation lists passed to SqlSorti each hold the single value 0.
TOrder=Tabl(new object[]{0});
TKumul=Tabl(new object[]{0});
SqlSorti("t",TOrder,TKumul);
}
}}
