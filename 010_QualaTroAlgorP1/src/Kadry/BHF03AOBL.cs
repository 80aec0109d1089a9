/*
 * Collects hiring parameters from the form and, after the user confirms, calls the database
 * function kadry.angaz_dodaj once to generate new employment records. Blank amount fields become
 * NULL, while a blank date stops the run with a message.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Kadry
{
public class BHF03AOBL : AlgorBase
{
private dynamic _kwota_do;
private dynamic _kwota_od;
private dynamic _kwota_plus;

public void A00 ()
{
_kod = GetValueC ("kod");
var id_ka_stanowiska  = GetValueC ("id_ka_stanowiska");
var etatc  = GetValueC ("etatc");
_kategoria = GetValueC ("kategoria");
_kwota_od =  GetValue("kwota_od");
_kwota_do =  GetValue("kwota_do");
var d_podpisania  = GetValue("d_podpisania");
var d_angazu  = GetValue("d_angazu");
_kwota_plus =  GetValue("kwota_plus");
_kwota = GetValue("kwota");

// Each blank amount is set to NULL on its own, so the database function receives an SQL null for
// that argument.
if(IsEmpty(_kwota_od))
{
    _kwota_od=NULL;
}

if(IsEmpty(_kwota_do))
{
    _kwota_do =NULL;
}

if (IsEmpty(_kwota))
{
  _kwota=NULL;
}
if (IsEmpty(_kwota_plus))
{
  _kwota_plus=NULL;
}

// A missing date ends the method before any confirmation dialog or database call.
if (IsEmpty(d_podpisania))
{
 ShowM("Wybierz najpierw datę dopisania", "Kadry", 0, 2);
 return;
}

if (IsEmpty(d_angazu))
{
 ShowM("Wybierz najpierw datę angażu", "Kadry", 0, 2);
 return;
}



 y=ShowM("Czy wygenerować nowe angaże dla zadanych parametrów ?", "Komunikat" , 4, 1);

// Generation runs only when the dialog reply equals 6; any other reply returns without touching
// the database.
if (y==6)
{ 
  ProgressStart();

         // The casts in the SQL text fix each argument's database type, so amounts arrive as
         // numeric and dates as date whatever the dynamic values hold.
         SqlSetCommand(
    @" SELECT kadry.angaz_dodaj(:d_angazu::date,:d_podpisania::date,:id_ka_stanowiska::text,:etatc::text,:kategoria::text,:kwota_od::numeric,:kwota_do::numeric,:kwota_plus::numeric,:kwota::numeric,:kod::text);",
         0);
     SqlAddParameterT<string>("kod", _kod);
     SqlAddParameterT<string>("id_ka_stanowiska", id_ka_stanowiska);
     SqlAddParameterT<string>("etatc", etatc);
     SqlAddParameterT<string>("kategoria", _kategoria);
     SqlAddParameterT<decimal>("kwota_od", _kwota_od);
     SqlAddParameterT<decimal>("kwota_do", _kwota_do);
     SqlAddParameterT<DateTime>("d_podpisania", d_podpisania);
     SqlAddParameterT<DateTime>("d_angazu", d_angazu);
     SqlAddParameterT<decimal>("kwota_plus", _kwota_plus);
     SqlAddParameterT<decimal>("kwota", _kwota);
     
     // The command runs here, after all ten parameters named in the SQL text have been added.
     SqlOpenDml();
     ProgressStop();
     ShowM("Generowanie zakończone ", "Komunikat", 0, 0);
}
}
}
}
