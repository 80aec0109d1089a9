using QualaTro.Algor;

namespace QualaTro.Report.N1.NaStany
{
public partial class NASTANUZ: ReportBase
{


//--------------------------------------------------Kod procedur--------------------

 public  void A03 /*Druk sumy z rejestrów f*/ ()
  {
   DruP("p02","","Razem rejestr " + t3[0], "", "", "", "", "", t3[1], t3[2]);
   // Add the register subtotals into the company total before t3 is reset, otherwise this
   // register's amounts are lost.
   t4[1] = t4[1] + t3[1];
   t4[2] = t4[2] + t3[2];
   t3 = Tabl( null,0,0);
  }

 public  void A04 /*Druk razem firma f*/ ()
  {
   DruP("p02","","Razem firma", "", "", "", "", "", t4[1], t4[2]);
   // Reset the company total so the next group starts from zero.
   t4 = Tabl( null,0,0);
  }


}
}//ns body
