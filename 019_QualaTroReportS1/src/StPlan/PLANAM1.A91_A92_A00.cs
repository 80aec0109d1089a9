/*
 * Amortization plan report by place of use. A00 checks that prrmm is a valid year-month, splits it
 * into _rok and _mc, runs selection through step 91, sets steps 91 and 92 as header and footer,
 * and sorts table t1. A91 fills the titles and two column-heading rows.
 */
using System.Data.SqlTypes;

using QualaTro.Report.S1.StPlan;
using QualaTro.Algor;

          
    
namespace QualaTro.Report.S1.StPlan
{
    public partial class PLANAM1: ReportBase
    {
  public void A91()
        {
        raport_strona = true;
        raport_move = true;
        raport_nazwa = "Plan amortyzacji wg. miejsc użytkowania" ;
        raport_nazwa_rm1 = this.MiesiacRok(_mc, _rok);
        raport_nazwa_rm2 = "";
        raport_selekcja = true;


        RunAlgor("NAGLOWEK0", 0);
        // With rowne set, the opening year is rok itself; otherwise it is the next year, e.g. 2023
        // gives 2024.
        if(this.rowne)
        {
        rok_bo = this.ToString(rok, null);
        }
        else

        rok_bo = this.ToString(rok+1, null);

        if(this.rowne)
        { 
        oddor = "roczna do " + prrmm;
        }
        else
        {
        oddor = "roczna do " + prrmm;
        // Only this branch fills oddo, running from the year after rokKal up to prrmm.
        oddo = "od " + this.ToString(rokKal+1, null) + " do " + prrmm;
        }


        DruP("p01","Miejsce\t" ,"Grupa" , "Nr" , "Stawka","Wartość ","Umorzenie" ,"Wartość" ,"Amortyzacja","Koniec");



        this.DruP("p02","\t\t"       ,"    "       ,"gr. "     ,""         ,"brutto"   ,"narastające"   ,"netto"       ,oddor  ,"amort.");    

        }
  
  public void A92()
  {
  }
  public void A00()
  {
    rowne = false;
    this.ColumnHide("p",8);
    SqlSetCommand(" select coalesce(:_prrmm,'') ~ '^2[0-9]{3}(0[1-9]|1[0-2])$' or " +
    " coalesce(:_prrmm,'') ~ '^2[0-9]{3}(0[1-9]|1[0-2])$' ");
    this.SqlAddParameterT("_prrmm",prrmm);
    this.SqlOpenQuery();
    TN = ReadSelect();
    // A false result means prrmm is empty or not 2YYYMM with month 01–12, so the report stops.
    if( !TN[0] )
    {
    this.Show("Błędny format RRRRMM");
    return;
    }
    // E.g. 202403 gives _rok 2024 and _mc 3.
    _rok = this.ToInt(prrmm.Substring(0,4));
    _mc = this.ToInt(prrmm.Substring(4,2));
    A90();
    
    lp = 0;		
    selekcja = true; 
    RunAlgor("PLANAM1", 91);  
    selekcja = false;
    this.Header("PLANAM1", 91);
    this.Footer("PLANAM1", 92);
    this.TOrder = this.Tabl(18);
    this.TKumul = this.Tabl(50,0);
    
    this.SqlSorti("t1",TOrder,TKumul);
  }
  }
}
