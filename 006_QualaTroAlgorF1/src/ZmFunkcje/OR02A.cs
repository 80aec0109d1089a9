/*
 * Cancels the selected foreign order after checking that its calendar month is not archived and
 * asking the user twice to confirm. On the OR02NAPSPEC2 panel, the id comes from the current row
 * and the year and month from the master. The cancel runs as a database function, after which both
 * grids are refreshed and OR02_Edycja is run.
 */
using System.Windows.Forms;
namespace QualaTro.Algor.F1.ZmFunkcje
{
public class OR02A : AlgorBase
{
 public void A00()
 {
  il=RecCount();
  if (il>0)
  {
   panelName=PanelName();
   if (panelName=="OR02NAPSPEC2")
   {
    T1=ReadField(new string[]{"id_mg_zam_obce"});
    T2=ReadFieldMaster2(new string[]{"rok_kal","mc_kal"});
    // T holds id, year and month in the same order as the else branch, so later steps can use
    // T[0], T[1] and T[2] on either panel.
    T=Tabl(T1[0],T2[0],T2[1]);
   }
   else T=ReadField(new string[]{"id","rok_kal","mc_kal"});
   // The M1 archive check is skipped when idfirm is AST, but the F1 check below applies to every
   // firm.
   if (idfirm!="AST") 
   {
    TNS=RMKalArchiw("M1",T[1],T[2]);
    if (TNS)
    {
     ShowM("W archiwalnych miesiącach w magazynie nie można anulować zamówienia obcego !!","Zamówienia",0,2);
     return;
    }
   }
   TNK=RMKalArchiw("F1",T[1],T[2]);
   if (TNK)
   {
    ShowM("W archiwalnych miesiącach w księgowości nie można anulować zamówienia obcego !!","Zamówienia",0,2);
    return;
   }
   k=ShowM("Czy chcesz anulować zamówienie obce?","Zamówienia",4,1);
   if (k==6)
   {
    m=ShowM("Anulowanie zamówienia obcego spowoduje zablokowanie go do edycji \n Czy chcesz kontynuować ??","Zamówienia",4,2);
    if (m==6) 
    {
     SqlSetCommand(@" SELECT zam.zam_obce_anuluj(:idd) ",0);
     SqlAddParameter("idd",T[0]);
     SqlOpenQuery(0,null);
     TW=ReadSelect(0);
     // The OR02 and OR02NAP grids are refreshed with the cancelled order's id.
     GridRefresh("OR02",T[0]);
     GridRefresh("OR02NAP",T[0]);
     RunAlgor("OR02_Edycja",0);
    }
   }
  }
 }
}
}
