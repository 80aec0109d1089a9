/*
 * Clears every permission for the user picked in CBUPRAWUSER and refreshes the AE09A grid. It
 * first checks can_add_users for the current database user, then reads the chosen user's real_name
 * and asks two confirmations before calling the database function.
 */
namespace QualaTro.Algor.A1.Administracja
{
	public partial class BMAE09AU : AlgorBase
	{
        public void A04()
        {
                SqlSetCommand(" SELECT" +
                             " can_add_users" +
                             " FROM iksys.users" +
                             " WHERE user_name=current_user ");

                SqlOpenQuery(0);

                OS = ReadSelect(0);

                // If the can_add_users check fails, the method shows a message and stops before
                // any permission change.
                if (!OS[0])
                {
                        ShowM("Brak uprawnień", "Administracja", 0, 2);
                        return;
                }
                
                T = ReadField(new string[] { "objekt" });
               
                
                _id_user = ReadCombo("CBUPRAWUSER");

                // The real_name is read only to name the user in both prompts.
                SqlSetCommand(" SELECT real_name FROM iksys.users WHERE id=:id");

                SqlAddParameterT<long>("id", _id_user);

                SqlOpenQuery(0);
                
                USER = ReadSelect(0);

                k = ShowM("Czy chcesz wykasować wszelkie uprawnienia dla " +
                    USER[0] + " ?"
                    , "Administracja", 4, 1);

                if (k == 6)
                {
                         k = ShowM("Wykasowanie uprawnień spowoduje dostęp użytkownika " +
                             USER[0]+ " do wszystkich funkcji \n Czy chcesz kontynuować?"
                             , "Administracja", 4, 1);

                         // Both prompts must return 6, otherwise permissions stay unchanged.
                         if (k == 6)
                         {
                                 SqlSetCommand(" SELECT iksys.uprawnienia_ustaw(:id_user::text,''::text,'D'::text)");

                                 SqlAddParameterT<string>("id_user", _id_user);

                                 SqlOpenDml();

                                 // Reloads the grid so it shows the cleared permissions.
                                 GridRefresh("AE09A");
                         }
                } 

        }
	}
}
