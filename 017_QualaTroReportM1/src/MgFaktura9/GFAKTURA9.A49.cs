/*
 * Prints line p11 from t fields with netto, vat and brutto, then continues with A61 when c_wers is
 * 1, otherwise prints w11 with t[8].
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgFaktura9
{
public partial class GFAKTURA9:ReportBase{
public void A49()
 {
 if (c_wers==1)
    {
      DruP("p11",t[5],t[7],t[9],t[10],t[11],t[12],t[13],t[14],netto,t[16],vat,brutto);
      // With druk_rab off and t[9], t[7] blank, p11 gets LineMove(-1).
      if(!TKlient["druk_rab"] && IsEmpty(Trim(t[9])) && IsEmpty(Trim(t[7])))
         LineMove(-1,"p11");
      A61();
    }
    else 
    { DruP("p11",t[5],t[7],t[9],t[10],t[11],t[12],t[13],t[14],netto,t[16],vat,brutto);
      if(!TKlient["druk_rab"] && IsEmpty(Trim(t[9])) && IsEmpty(Trim(t[7])))
         LineMove(-1,"p11");
      DruY("w11","",t[8]);
    }
 }
}
}
