/*
 * Overrides Init from ReportBase to call Rozmiar(0,0), then Skala(1,100).
 */
namespace QualaTro.Report.H1.HrOdprawy
{
public partial class ODWOJSKOW:QualaTro.Algor.ReportBase 
{
public override void Init()
 { 
this.Rozmiar(0,0);
 this.Skala(1,100 );
 }
}
}
