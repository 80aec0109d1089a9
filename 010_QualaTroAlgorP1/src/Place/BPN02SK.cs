/*
 * Assigns employees to the current payroll list for the calendar year and month by calling the
 * database function place.kompletacja_dod, then refreshing the PN02S grid. A00 first stops on an
 * archived month or on a list whose master status field is set. It then asks up to three yes/no
 * questions in turn: all employees, one department, then one category. The first Yes runs its
 * assignment and ends the method.
 */
using System.Linq;
using QualaTro.Algor;
using static QualaTro.Algor.BareCodes;

namespace QualaTro.Algor.P1.Place
{
public class BPN02SK: AlgorBase 
{
   public void A00()
      {
T=ReadField("status","id");  
r=ToInt(rokKal);
m=ToInt(mcKal);
id_listy=T[1];
TN=RMKalArchiw("P1",r,m); 
// pobieram dane bieżącej listy
T=ReadFieldMaster("id","status");    
a=(!TN || T[1]) ? true : false;

if(TN)
   {
   ShowM("W miesiącu archiwalnych nie można wykonywać kompletacji","Komunikat",Ok,2);
   return;
   };

if(T[1])
   {
   ShowM("Do zablokownych list nie można dodawać pracowników","Komunikat",Ok,2);
   return;
   };

    k=ShowM("Czy wykonać przypisanie wszystkich pracowników do tej listy ?","Płace",YesNo,Question);
    if(k==Yes)
     {
     // The all-employees branch passes an empty filter string; the other two pass a department
     // code or a category value.
     SqlSetCommand(" SELECT place.kompletacja_dod(:r::int2,:m::int2,:_id::int8,''::varchar)");
     SqlAddParameter("r",r);
     SqlAddParameter("m",m);
     SqlAddParameter("_id",T[0]);  
     SqlOpenQuery(Exec);
     TMC=ReadSelect(0);  
     ShowM("Kompletacja zakończona","Płace",Ok,Info);

     GridRefresh("PN02S");
     return;
     }

    k=ShowM("Czy wykonać przypisanie pracowników z działu ?","Płace",YesNo,Question);
    if(k==Yes)
     {
      x=" ";

      x=MyInputBox("ComboBox","Podaj identyfikator działu ",x," select s.kods as v,s.kods||' - '||s.opis as k from ka_slownik z join ka_slownik_poz s on z.id=s.id_ka_slownik and z.kods='DZIAŁ'  order by s.kods ");
  
     
      // Cancelling or choosing nothing returns before any database call is made.
      if(x=="Cancel" || IsEmpty(x) )
       {
        return;
       }
        SqlSetCommand(" SELECT place.kompletacja_dod(:r::int2,:m::int2,:_id::int8,:x::varchar)");
        SqlAddParameter("r",r);
        SqlAddParameter("m",m);
        SqlAddParameter("_id",T[0]);
        SqlAddParameter("x",x);
        SqlOpenQuery(Exec);
        TMC=ReadSelect(0);  
        ShowM("Kompletacja zakończona","Płace",Ok,Info);

        GridRefresh("PN02S");
        return;
     }

    k=ShowM("Czy wykonać przypisanie pracowników z danej kategorii ?","Płace",YesNo,Question);
    if(k==Yes)
     {
      x=" ";

      x=MyInputBox("ComboBox","Wybierz kategorię ",x," select wartosc as v, upper(opis) as k from iksys.sl_literalny where kods='KATEGORIA' order by k");
  
     
      if(x=="Cancel" || IsEmpty(x) )
       {
        return;
       }
        // The prefix separates a category from a department code in the same parameter, e.g. a
        // chosen value A is sent as KAT=A.
        x="KAT="+x;
        SqlSetCommand(" SELECT place.kompletacja_dod(:r::int2,:m::int2,:_id::int8,:x::varchar)");
        SqlAddParameter("r",r);
        SqlAddParameter("m",m);
        SqlAddParameter("_id",T[0]);
        SqlAddParameter("x",x);
        SqlOpenQuery(Exec);
        TMC=ReadSelect(0);  
        ShowM("Kompletacja zakończona","Płace",Ok,Info);

        GridRefresh("PN02S");
     }
}
}
}
