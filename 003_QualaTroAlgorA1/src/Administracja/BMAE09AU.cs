/*
 * Blocks functions for the user chosen in the combo: it checks the caller's can_add_users right,
 * asks for confirmation, calls iksys.uprawnienia_ustaw with mode 'B', then refreshes the grid.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.A1.Administracja
{    // Class
  public partial class BMAE09AU : AlgorBase
  {    // A01
    private dynamic _id_user;
    public void A01()
    { SqlSetCommand(@" SELECT can_add_users FROM iksys.users WHERE user_name=current_user ");
      SqlOpenQuery();OS = ReadSelect();if(!OS[0]){ ShowM("Brak uprawnień","Administracja",0,2); return; };
      st = GridSelRowField("AE09A","objekt"); T = ReadField("objekt","poziom");
      _id_user = ReadCombo("CBUPRAWUSER");;
      // With no grid row selected, the object read from the form field is used instead.
      if(IsEmpty(st)){ st = T[0]; }
      SqlSetCommand(@" SELECT real_name FROM iksys.users WHERE id=:_id");SqlAddParameterT<long>("_id",_id_user);SqlOpenQuery();USER=ReadSelect();
      k = ShowM(("Czy chcesz zablokować wybrane funkcje dla "+USER[0])+" ?","Administracja",4,1);;
      // The procedure runs only when ShowM returns 6.
      if(k==6)
      { 
        SqlSetCommand(@" SELECT iksys.uprawnienia_ustaw(:id_user::text,:st::text,'B'::text,:p::text)");
        SqlAddParameterT<string>("id_user",_id_user);SqlAddParameterT<string>("st",st);SqlAddParameterT<string>("p",T[1]);
        SqlOpenDml();
        GridRefresh("AE09A");;
      };
    }    // A01
      
  }    // Class
}
