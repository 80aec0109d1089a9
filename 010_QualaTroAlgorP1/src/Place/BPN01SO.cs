/*
 * Recalculates payroll for the selected grid row, or the current record, of a payroll list. It
 * runs only when records exist and the panel is not in edit mode. It checks the payment date, list
 * lock, archived month and correction marker, then calls place.oblicz_listy_osoba, runs related
 * algorithm 3 and refreshes the grid.
 */
using System.Runtime.CompilerServices;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Place
 {
 /// <summary>
/// Przelicz bieżące miesiące (Pliki szczegółowe)
/// </summary>
public partial class BPN01SO : AlgorBase
{
  public void A00()
 {
T2=Tabl();
il=RecCount();
if( il>0) 
 {
if (IsEdit()) return; 
 

 T2=Tabl();
 _uwagi="";



 TS=ReadFieldMaster("id","d_wyplaty");
  if (IsEmpty(TS[1]))
    {
     ShowM("Przed obliczeniem uzupełnij na liście 'Datę wypłaty'");
     result=false;
     return;
    }
 
 // The second column is true once the payment date is before today.
 SqlSetCommand(" SELECT coalesce(status,false),coalesce(d_wyplaty<now()::date,false) from pl_listy where id=:id ");
 SqlAddParameter("id",TS[0]);
 SqlOpenQuery();
 T=ReadSelect();
if (T[1]&&(idfirm=="WPK"))
 {//pomiń zabezpieczenie
  ShowM("Data wypłaty już jest archiwalna - konieczne jest drugie hasło zeby przeliczyć wypłatę");
  b=Haslo2();
  if (!b)
  return;
 }// zabezpieczenie
 //
 if (T[0]) //Płace rozliczone
 {
  ShowM("Lista zablokowana - nie można obliczać");
	result=false;
    return;
 }
//RMKalArchiw=(P1-archiwum)
 
 _rok=ToInt(rokKal);
 _mc=ToInt(mcKal);
 TN=RMKalArchiw("P1",_rok,_mc);
 if (TN)
 {
   ShowM("W archiwalnym miesiącu nie można przeliczać");
	return;
 }
 
TOs=ReadField("id","id_pl_listy","id_ka_umowy","rok","mc","id_pl_listy_spec","nazwisko","imie");
 // A non-empty id_pl_listy_spec marks a correction-list row.
 if (!IsEmpty(TOs[5]))
 {
  ShowM("List korygujących nie można przeliczać");
	return;
 }

 st=GridSelRow();


 // Without a grid selection, the current row's id is passed as text.
 if (IsEmpty(st)) st=ToString(TOs[0]);
//oblicz_listy_osoba
 SqlSetCommand(" SELECT  place.oblicz_listy_osoba(:_st::text) ");
 SqlAddParameter("_st",st);
 SqlOpenQuery(1); 
 KOM=ReadSelect(1);
 // A non-empty first column is shown as the function's error; a null result stops before the
 // follow-up and refresh.
 if ((KOM!=null)&&(!IsEmpty(KOM[0]))) //był błąd w funkcji
  {
     ShowM(KOM[0],"Płace",0,0);
  }
 else
 {
    if (KOM==null)
    {
     ShowM("Bład w funkcji obliczającej","Płace",0,0);
     return;
    }
 }
    RunAlgor(PanelName(),3);//przelicz miesiące powiązane
  GridRefresh(PanelName(),st);
  
 }
 }  
}  
}
