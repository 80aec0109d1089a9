/*
 * Blocks deleting the current object, with a message and result false, when it is locked or still
 * has rows in ks_plan_b, ks_plandow_poz or ks_meldunki.
 */
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Algor.B1.AvBudzetowanie
{
public partial class DS06:AlgorBase 
{
public void A11()
{
  BLOK=ReadField2("blokada");
  if(BLOK[0]) {
    ShowM("Obiekt zablokowany", "Komunikat");
    result=false;
    return;
  };

  OB=ReadField("id");
	      // Each exists gives one boolean column, so the row read below holds three flags in the
	      // order checked next.
	      s1=@"select
            		 exists (select 1 from ks_plan_b where id_sl_obiekt=:id),
            		 exists (select 1 from ks_plandow_poz where id_sl_obiekt=:id),
            		 exists (select 1 from ks_meldunki where id_sl_obiekt=:id)
            
            		"; 
	  SqlSetCommand(s1);
	  SqlAddParameter(":id", OB[0]);
	  SqlOpenQuery();

   EX=ReadSelect();
  // The first hit returns, so only one message shows; if none hits, result is left unchanged.
  if(EX[0]) {
  	ShowM("Przed skasowaniem obiektu należy najpierw wykasować  wszystkie pozycje w \npozycjach planu szczegółowego RMPK", "Komunikat");

    result=false;
    return;
  };
  if(EX[1]) {
  	ShowM("Przed skasowaniem obiektu należy najpierw wykasować  wszystkie pozycje w \ndokumentach planu z tym obiektem", "Komunikat");

    result=false;
    return;
  };
  if(EX[2]) {
  	ShowM("Przed skasowaniem obiektu należy najpierw wykasować  wszystkie \nmeldunki dla danego obiektu", "Komunikat");

    result=false;
    return;
  };
}}

}
