/*
 * Lets a database user with can_add_users assign a zlew code to the user picked in CBUPRAWUSER
 * through iksys.uprawnienia_ustaw, after a confirmation naming that user, then refreshes AE09A.
 */
using System.Linq;
namespace QualaTro.Algor.A1.Administracja
{
public partial class BMAE09AU: AlgorBase
{
public void A06()
{
SqlSetCommand(@" SELECT can_add_users FROM iksys.users WHERE user_name=current_user ");
SqlOpenQuery();
OS=(object[])ReadSelect();
// Nothing further is read or changed unless can_add_users is true for the current user.
if(!OS[0])
{
ShowM("Brak uprawnień","Administracja",0,2);
return;
}
_id_user=ReadCombo("CBUPRAWUSER");
SqlSetCommand("SELECT real_name FROM iksys.users WHERE id=:_id");
SqlAddParameterT<long>("_id",_id_user);
SqlOpenQuery();
USER=(object[])ReadSelect();
k=ShowM("Czy chcesz ustawić uprawnienia w kadrach tylko do danej zlewni dla "+USER[0]+" ?", "Administracja", 4, 1);
if(k==6)
{
z="";
_sel= @"select zlew as  v, zlew||' '||zlew_nazwa as k from  wpx_zlew where oddz=(select idoddz from iksys.nf_cnf limit 1) union  select 'XXX' as k,'XXX' as v order by 1";
z = MyInputBox("ComboBox","Podaj numer zlewni (Trzy XXX -kasowanie dotychczasowych uprawnień na zlewnie )",z,_sel);
if(z=="Cancel" || IsEmpty(z))
{
return;
}
// The chosen code gets a K: prefix, so 123 is passed as K:123.
z="K:"+z;
SqlSetCommand(" SELECT iksys.uprawnienia_ustaw(:id_user::text,null::text,:z::text,null::text)");
SqlAddParameterT<string>("id_user",_id_user);
SqlAddParameterT<string>("z",z);
SqlOpenQuery();
KOM=(object[])ReadSelect();
if(KOM[0]!="")
{
ShowM(KOM[0],"Administracja",0,0);
}
GridRefresh("AE09A");
}
}
}
}
