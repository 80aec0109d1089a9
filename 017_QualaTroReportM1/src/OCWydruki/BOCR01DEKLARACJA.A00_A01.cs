/*
 * A00 reads the panel id, runs setup steps and a sorted query over t; A01 prints the first three
 * values of t as p01.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.OCWydruki
{
public partial class BOCR01DEKLARACJA:ReportBase
{
public void A00() 
{
TK=(object[])(ReadFieldPanel("OCR01","id"));
RunAlgor(raportShort,90);
Header(raportShort,91);
TOrder=Tabl(0);
TKumul=Tabl(0);
SqlSorti("t",TOrder,TKumul);
}
public void A01() 
{
DruP("p01",t[0],t[1],t[2]);
}

}
}
