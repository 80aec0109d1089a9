#region .NET
using System.Dynamic;
using QualaTro.Algor;

using Microsoft.CSharp.RuntimeBinder;
#endregion

#region namespace
namespace QualaTro.Algor.M1.CalleMex
{
#region class
public class PRR03SPECW:AlgorBase
{
#region A01
public void A01()
{
 // T[0] is the step and T[1] is the production data id used by the query below.
 T = ReadFieldMaster("etap","id_kr_dane_produkcyjne");
 Edytuj(true);
 // coalesce turns a missing typ_km into 0, so step 1 then shows both tool and table.
 SqlSetCommand(@" SELECT coalesce(typ_km,0) FROM kraty.kr_dane_produkcyjne WHERE id = :_idd ",0);
 SqlAddParameter("_idd",T[1]);
 SqlOpenQuery();

 TYPKM = ReadSelect();

 // An empty step becomes 0, which matches no branch, so field visibility stays as it was.
 if(IsEmpty(T[0]))
  T[0]=0;

 if(T[0] == 1)
  {
  // Type 5 shows only the table field.
  if(TYPKM[0] == 5 )//5-skrawanie na cw gdzie maszyna jest blokowana przez sortownik - wpisujemy tylko stol wycinajacy zbrojenia
   {
    ObjectVisible("_nr_narzedzia",false);
    ObjectVisible("_nr_stolu",true);
    ObjectVisible("_nr_slupka",false);
    ObjectVisible("pozycja_w_slupku",false);
    ObjectVisible("_pilarz",false);
   }
  else
   {
    ObjectVisible("_nr_narzedzia",true);
    ObjectVisible("_nr_stolu",true);
    ObjectVisible("_nr_slupka",false);
    ObjectVisible("pozycja_w_slupku",false);
    ObjectVisible("_pilarz",false);
   }
  }
 else
 if(T[0] == 2) //w przypadku tasmy 1 numer slupka i 2 pozycja w slupku - na tasmie zamki sie nie wyjmuja 
  {
   ObjectVisible("_nr_narzedzia",false);
   ObjectVisible("_nr_stolu",false);
   ObjectVisible("_nr_slupka",true);
   ObjectVisible("pozycja_w_slupku",true);
   ObjectVisible("_pilarz",false);
  }
  else
  if (T[0] == 3) // w przypadku bortnicy  1 pilarz
  {
   ObjectVisible("_nr_narzedzia",false);
   ObjectVisible("_nr_stolu",false);
   ObjectVisible("_nr_slupka",false);
   ObjectVisible("pozycja_w_slupku",false);
   ObjectVisible("_pilarz",true);
  }
}
#endregion
}
#endregion
}
#endregion
