/*
 * Runs a currency split of the FR01 toolbar amount for the current row through the database
 * function roz_podzial_kwoty_wal, once the row is unlocked, has a currency and the user confirms;
 * the reply text picks the follow-up.
 */
using System.Windows.Forms;
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.Finanse
{
  public class BFR01PW : AlgorBase
                  {
    ///<summary>
    ///F1.Finanse
    ///FR01
    ///A00
    ///</summary>

    public void	A00()
{
long _id=0;
user=IsRowLocked();
if(!IsEmpty(user))
	{
ShowM("Rekord zablokowany przez innego użytkownika",@"Komunikat",0,0);
return;
	}
il=RecCount();
if(il>0)
	{
T=ReadField("id","symbw");
_kwota=GetToolStripValue("FR01","FR01_bkwota");
// T[1] holds symbw, the currency field; if it is empty, the split is skipped.
if(!IsEmpty(T[1]))
	{
k=ShowM("Czy chcesz wykonać podział kwoty w walucie ?",@"Komunikat",4,1);
if(k==6)
	{
SqlSetCommand(" SELECT iksys.roz_podzial_kwoty_wal(:_id::int8,:_kwota::numeric) ");
SqlAddParameterT<decimal>("_kwota",_kwota);
SqlAddParameterT<long>("_id",T[0]);
SqlOpenQuery();
A=(object[])(ReadSelect(0));
if((A[0])==("Podział został wykonany"))
	{
GridRefresh("FR01");
ShowM(A[0],@"Komunikat",0,1);
}else if(Contains(A[0],"id="))
	{
GridRefresh("FR01");
// Skips the three characters of "id=" and parses the rest; a failed parse leaves _id at 0.
long.TryParse(Substring(A[0],3).ToString(),out _id);
GridRecordSeek("FR01",_id);
ShowM("Podział został wykonany",@"Komunikat",0,1);
}else
	{
ShowM(A[0],@"Komunikat",0,1);
}
}else
	{
ShowM("Podział kwoty anulowano.",@"Komunikat",0,0);
}
}else
	{
ShowM("Brak waluty - podział nie zostanie wykonany",@"Komunikat",0,2);
}
}
}



  }
}
