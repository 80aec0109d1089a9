/*
 * Payroll list handlers that block edits or deletion and react to changed fields. A06 and A11 set
 * result to false when the status field is true. A09 checks a changed payout date and a changed
 * storno field. For DALROZA, an archival old date needs a second password. A storno change is
 * refused while rows in pl_bpeditb still reference the list. A10 applies a changed payout date,
 * then stamps the list and refreshes the PN05 grid.
 */
using System;



namespace QualaTro.Algor.P1.GalroNix
{
  public class PN05 : AlgorBase
  {
    
    
  public void A06 ()
  {

T = ReadField ("status");

if ((bool)(T [0]))
{
  ShowM ("Lista zablokowana - nie można poprawiać","Płace",0,2);
  result = false;
}

}



  
  
  public void A09 ()
  {

DO = ReadFieldOld ("d_wyplaty" , "id");
DN = ReadField ("d_wyplaty" , "id");

// Applies only for idfirm "DALROZA", and only when an old date existed and differs from the new
// one.
if ((bool)(idfirm == "DALROZA" && !(IsEmpty(DO [0])) && !(System.Object.Equals((DO [0]),(DN [0])))))
{
// Returns true when the old date is before today; coalesce turns a null comparison into false.
SqlSetCommand (@" select coalesce(:_data<now()::date,false) ");
SqlAddParameterT<System.DateTime> ("_data",DO [0]);
SqlOpenQuery ();
T6 = ReadSelect ();

if ((bool)(T6 [0]))
{
ShowM ("Data wypłaty jest  archiwalna - konieczne jest drugie hasło żeby zmienić datę wypłaty","Płace",0,2);
b = Haslo2 ();

if ((bool)(!(b)))
{
result = false;
return;
}
}
}

T1 = ReadFieldOld ("storno");
T2 = ReadField ("storno" , "id");

// T2[1] is the list id; any matching pl_bpeditb row blocks the storno change.
if ((bool)(!(System.Object.Equals((T1 [0]),(T2 [0])))))
{
SqlSetCommand (@" SELECT id FROM pl_bpeditb WHERE id_pl_listy=:_id ");
SqlAddParameter ("_id",T2 [1]);
SqlOpenQuery ();
R = ReadSelect ();

if (IsSelect)
{
ShowM ("Wykasuj najpierw pozycje z listy korygującej","Płace",0,2);
result = false;
}
}

}



  
  
  
  public void A10 ()
  {

DO = ReadFieldOld ("d_wyplaty" , "id");
DN = ReadField ("d_wyplaty" , "id" , "storno");
id_listy = DN [1];
a = true;

// An empty old date counts as unchanged, so setting a date for the first time triggers nothing
// below.
if ((bool)(IsEmpty(DO [0])))
{
a = true;
}

else
{
a = System.Object.Equals((DO [0]),(DN [0]));
}

if ((bool)(!(a)))
{
// When DN[2] (storno) is true, only the pl_bparch rows are redated and the method returns early.
if ((bool)((DN [2])))
{
SqlSetCommand (@" update pl_bparch set d_wyplaty=:_date::date WHERE id_pl_listy=:_id");
SqlAddParameterT<System.DateTime> ("_date",DN [0]);
SqlAddParameter ("_id",id_listy);
SqlOpenDml ();
return;
}

SqlSetCommand (@" SELECT id FROM pl_bpeditb WHERE id_pl_listy=:_id limit 1");
SqlAddParameter ("_id",id_listy);
SqlOpenQuery ();
PL = ReadSelect ();

if (IsSelect)
{
ShowM ("Zmieniono datę wypłaty - nastąpi teraz przeliczenie listy","Płace",0,2);
SqlSetCommand (@" SELECT id from pl_bpeditb WHERE id_pl_listy=:id ");
SqlAddParameter ("id",id_listy);
SqlOpenQuery (1);

dynamic wyr;
// Each item id read through slot 1 is passed to place.um_bezosob as int8.
while (SqlRead(1, out wyr))
{
SqlSetCommand (@" SELECT place.um_bezosob(:_id::int8) ");
SqlAddParameter ("_id",wyr [0]);
SqlOpenDml ();
}
}

// Stamps the current user's osoba and today's date and time whenever the date changed, even if the
// list has no items.
s1 = @" UPDATE pl_listy SET osoba = (select osoba from iksys.v_users where user_name = (select current_user)),
            			d_naliczenia = (SELECT now()::date), g_naliczenia = (SELECT now()::time)
            			WHERE id = :idd
            		";
SqlSetCommand (s1);
SqlAddParameter ("idd",id_listy);
SqlOpenDml ();
GridRefresh ("PN05",id_listy);
}


}


  
  
  public void A11 ()
  {

T = ReadField ("status");

if ((bool)(T [0]))
{
ShowM ("Lista zablokowana - nie można kasować","Płace",0,2);
result = false;
}

}


  
  }
}
