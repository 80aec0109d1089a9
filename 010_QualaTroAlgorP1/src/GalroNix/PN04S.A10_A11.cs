/*
 * Holds two list actions: A10 runs the server-side calculation for a selected row, stamps the list
 * with the date, time and current user, then refreshes the grid and calls A03; A11 refuses editing
 * of a locked list and, for firm WPK, asks for a second password once the payout date has passed.
 */
using System.Linq;

namespace QualaTro.Algor.P1.GalroNix
{
	public partial class PN04S : AlgorBase
	{
    public void A10() // Naliczanie lop
    {                                                           
// TId[0] goes to both database functions, while TId[1] identifies the pl_listy row that gets
// stamped.
TId=ReadField("id","id_pl_listy");
SqlSetCommand(@" SELECT place.um_bezosob(:idd::bigint) ");
SqlAddParameter(0,"idd",TId[0]);
SqlOpenDml();
SqlSetCommand(@"update pl_listy set d_naliczenia=current_date,g_naliczenia=current_time(0),osoba=(select osoba from iksys.v_users where user_name = current_user) where id=:_id");
SqlAddParameter(0,"_id",TId[1]);
SqlOpenDml();
SqlSetCommand(@" SELECT kadry.przepisz_standardy_koszt_zlec(:idd::bigint) ");
SqlAddParameter(0,"idd",TId[0]);
SqlOpenDml();
GridRefresh("PN04S",TId[0]);
A03();
    }

    public void A11() // Blokada poprawiania listy
    {                                                           
T=ReadFieldMaster("id");
// coalesce maps a null status or payout date to false, so missing values never block editing.
SqlSetCommand(@" SELECT coalesce(status,false),coalesce(d_wyplaty<now()::date,false) from pl_listy where id=:id ");
SqlAddParameter(0,"id",T[0]);
SqlOpenQuery();
T1=ReadSelect();
if (T1[0])
{
ShowM("Lista zablokowana - nie można poprawiać","Płace");
result=false;
return;
}
// Reached only when the status flag is false.
if (T1[1] && idfirm=="WPK")
{
ShowM("Data wypłaty już jest archiwalna - konieczne jest drugie hasło żeby poprawiać wypłatę","Płace");
b=Haslo2();
if (!b) {result=false; return;}
}
    }
	}
}
