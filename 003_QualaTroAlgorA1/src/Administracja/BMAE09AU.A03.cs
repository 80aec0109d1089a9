/*
 * Copies permissions onto the user chosen in the CBUPRAWUSER combo after checking that the current
 * database user may add users. It looks up that user's real name for a confirmation prompt, then
 * asks which person to copy from. It passes both ids to iksys.uprawnienia_ustaw with mode 'C'.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.A1.Administracja
{
    public partial class BMAE09AU : AlgorBase
    {
        public void A03()
        {
            SqlSetCommand(" SELECT can_add_users FROM iksys.users WHERE user_name=current_user ");
            SqlOpenQuery(0);
            OS = (dynamic)ReadSelect(0);
            // Stops before any change when the current user's can_add_users flag is false.
            if (!(OS[0])) {
                ShowM("Brak uprawnień", "Administracja", 0, 2);
                return;
            }

            T = (dynamic)ReadField("objekt");
            _id_user = ReadCombo("CBUPRAWUSER");

            SqlSetCommand(" SELECT real_name FROM iksys.users WHERE id=:_id");
            SqlAddParameterT<long>("_id", _id_user);
            SqlOpenQuery(0);
            USER = (dynamic)ReadSelect(0);
            k = ShowM("Czy chcesz przekopiować uprawnienia dla " + USER[0] + " ? \nAktualne uprawnienia zostaną skasowane !!!", "Administracja", 4, 1);
            // Continues only when ShowM returns 6 for this four-option prompt.
            if (k == 6) {
                x = "";
                x = MyInputBox("ComboBox", "Wybierz osobę od której chcesz skopiować uprawnienia", x, "select id as v,real_name as k from iksys.users where where_oddzial(oddzial::text,oddzial()::text) order by real_name");
                // A "Cancel" result or an empty selection ends without calling the database.
                if (x == "Cancel" || IsEmpty(x)) {
                    return;
                }

                SqlSetCommand(" SELECT iksys.uprawnienia_ustaw(:id_user::text,:st::text,'C'::text,null::text)");
                SqlAddParameterT<string>("id_user", _id_user);
                SqlAddParameterT<string>("st", x);
                SqlOpenDml();
                // Reloads the AE09A grid so it shows the copied permissions.
                GridRefresh("AE09A");
            }
        }
    }
}
