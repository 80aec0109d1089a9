/*
 * Sets a module's access status to 'R' for the user picked in the combo box, after checking that
 * the current database user may add users and after the operator confirms. The target object comes
 * from the selected grid row, or from the "objekt" field when that row value is empty.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.A1.Administracja
{
    public partial class BMAE09AU : AlgorBase
    {
        public  void A05()
        {
            SqlSetCommand(" SELECT can_add_users FROM iksys.users WHERE user_name=current_user ");
            SqlOpenQuery();
            OS = (object[])ReadSelect();
            // Ends with a message when can_add_users is false for the current user.
            if(!OS[0])
            {
                ShowM("Brak uprawnień", "Administracja", 0, 2);
                return;
            }
            st = GridSelRowField("AE09A","objekt");
            T = (object[])ReadField("objekt", "poziom");
            _id_user=ReadCombo("CBUPRAWUSER");
            if (IsEmpty(st))
                st = T[0];
            SqlSetCommand("SELECT real_name FROM iksys.users WHERE id=:_id");   
            SqlAddParameterT<long>("_id",_id_user);
            SqlOpenQuery();
            USER = (object[])ReadSelect();
            k=ShowM("Czy chcesz zmienić status modułu do odczytu dla " + USER[0] + " ?", "Administracja", 4, 1);
            // Only a ShowM result of 6 applies the change.
            if (k == 6)
            {
                SqlSetCommand(" SELECT iksys.uprawnienia_ustaw(:id_user::text,:st::text,'R'::text,:p::text)");
                SqlAddParameterT<string>("id_user", _id_user);
                SqlAddParameterT<string>("st", st);
                // T[1] is the "poziom" value read alongside the object.
                SqlAddParameterT<string>("p", T[1]);
                SqlOpenDml();
                GridRefresh("AE09A");

            }             
        }
    }
}
