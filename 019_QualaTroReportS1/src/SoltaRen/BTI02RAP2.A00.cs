/*
 * Resets counters, takes the selected grid row or else the first id, runs steps 90 and 91 of
 * BTI02RAP2, and sorts t.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.SoltaRen {
    public partial class BTI02RAP2 : ReportBase
   {
      public void A00 ()
      {
 p1 = 0;
 p2 = 36;
 suma = 0;
 ns = false;
 p3 = 0;
 lpa0 = 0;
 lps0 = 0;
 lpa1 = 0;
 lps1 = 0;
 lpp = 0;
 _nrstrony = 0;
 ColumnHide("p09","Uwagi",true);
 TID = ReadField("id");
 st = GridSelRow();
 if (IsEmpty(st))
 {
 st = ToString(TID[0]);
 }
 PartAdd(true);
 raport = "BTI02RAP2";
 RunAlgor(raport,90);
 // selekcja is true only while step 91 runs.
 selekcja = true;
 RunAlgor(raport,91);
 selekcja = false;
 Header(raport,91);
 TOrder = Tabl(10);
 TKumul = Tabl(20);
 SqlSorti("t",TOrder,TKumul);
 }
   
   }
}
