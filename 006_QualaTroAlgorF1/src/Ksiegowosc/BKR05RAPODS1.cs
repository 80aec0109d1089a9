/*
 * Checks that the current row is not locked and has an id, stops if lp_dz is filled, and after a
 * prompt sends the id to a database function whose text reply is shown as a message or, if empty,
 * refreshes the grid.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{
public class BKR05RAPODS1 : AlgorBase
{
public void A00()
{
user=IsRowLocked();
if( !IsEmpty(user) )
{ ShowM("Rekord zablokowany przez innego użytkownika!","Komunikat",0,2);
return;
}	
 
R=ReadField("id","lp_dz");

if( IsEmpty(R[0]) )
{ return;
}

// A filled lp_dz stops the action and sets result to false.
if( !IsEmpty(R[1]) )
{ ShowM("Blokada Lp dziennika","Komunikat",0,2);
result = false;
return;
}

k = ShowM( "Czy rozliczyć zapłatę  ?", "Komunikat", 4, 1);

if( k == 6) 
 {
 SqlSetCommand(" SELECT public.ks_bank_poz_nalez_odsetki(:_id::bigint)");
 SqlAddParameter( "_id", R[0] );
 SqlOpenQuery(0);
 
 
 T =ReadSelect(0);
 if( T== null)return;
 
  // An empty reply counts as success; any other text is shown to the user.
  if (T[0] == "") 
   {
   GridRefresh("KR05RAP");
   return;
   }
 ShowM(T[0],"Komunikat",0,2);
 }

}

}
}
