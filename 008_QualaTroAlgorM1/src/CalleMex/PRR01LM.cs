/*
 * Handlers on an AlgorBase subclass refresh the PRR01LM grid and guard record actions. A04, A06
 * and A11 read the status field from panel PRR01 and, when it equals 1, show a message and set the
 * inherited result flag to false. A09 does the same when cena00 and id_mg_kpr both hold values.
 */
using QualaTro.Algor;
using QualaTro.Algor.M1;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace QualaTro.Algor.M1.CalleMex
{
public class PRR01LM :AlgorBase
{
public void A01()
{
	GridRefresh("PRR01LM");
}//---------------------------- 
 

public void A04()
{
	T = ReadFieldPanel("PRR01","status");
	// An empty status is treated as 0, so only a status of 1 stops the action.
	if (  (IsEmpty(T[0]))  ) {
		T[0]
		 = 0;
	}
	if (  ((T[0]==1))  ) {
		ShowM("Dla oferty w realizacji nie można dodawać","Komunikat",0,2);
		result = false;
		return ;
	}
}//---------------------------- 
 

public void A06()
{
	T = ReadFieldPanel("PRR01","status");
	if (  (IsEmpty(T[0]))  ) {
		T[0]
		 = 0;
	}
	if (  ((T[0]==1))  ) {
		ShowM("Dla oferty w realizacji nie można poprawiać","Komunikat",0,2);
		result = false;
		return ;
	}
}//---------------------------- 
 

public void A09()
{
	TGr= ReadField("cena00","id_mg_kpr");
	// Either field alone passes; only both filled is rejected.
	if (  ((!IsEmpty(TGr[0])) && (!IsEmpty(TGr[1])))  ) {
		ShowM("Nie można jednocześnie określić ceny kalkulowanej i ceny dostawy","Komunikat",0,2);
		result = false;
		return ;
	}
}//---------------------------- 
 

public void A11()
{
	T = ReadFieldPanel("PRR01","status");
	if (  (IsEmpty(T[0]))  ) {
		T[0]
		 = 0;
	}
	if (  ((T[0]==1))  ) {
		ShowM("Dla oferty w realizacji nie można kasować","Komunikat",0,2);
		result = false;
		return ;
	}
}//---------------------------- 
 

} // PRR01LM
}// $ CalleMex namespace $
