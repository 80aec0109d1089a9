/*
 * Two administration actions reset the password of a user whose user_name and real_name come from
 * ReadField. Each first checks the current database user's can_add_users flag in iksys.users and
 * asks for confirmation. A00 offers a value from haslo_gener() as the default, rejects empty input
 * and calls ChangePassword. A01 writes the drugie_haslo column directly and then refreshes the
 * MUUPRAW grid.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.A1.Administracja
{
    public class HASLO: AlgorBase
    {
        public void A00()
        {
            SqlSetCommand(@" SELECT can_add_users,haslo_gener() FROM iksys.users WHERE user_name=current_user ",0);
            SqlOpenQuery(0,null); OS=(object[])ReadSelect(0);
            // Stops unless the current user's can_add_users flag is set.
            if (!OS[0]) {ShowM("Brak uprawnień","Administracja",0,2); return;}
            T=(object[]) ReadField(new string[] {"user_name","real_name"});
            y="Czy zmienić hasło użytkownikowi "+ToString(T[1])+" \nlogin="+ToString(T[0])+"  ";
            y=ShowM(y,"Administracja",4,1);
            if (y==6)
            {
                // The box is prefilled with the haslo_gener() result, so accepting it unchanged
                // applies the generated password.
                var h=MyInputBox("TextBox","Podaj nowe h a s ł o",OS[1],"");
                if (h=="Cancel") {ShowM("Zmiana hasła anulowana","Administracja",0,0); return;}
                if (IsEmpty(h)) { ShowM("Zmiana hasła anulowana - puste hasło","Administracja",0,0); return;}
                ChangePassword(T[0],h);
                ShowS("Hasło zostało zmienione","Komunikat",0,ToString(T[1]) + " \nlogin:  " + ToString(T[0]) + "\nhasło: " +h);
            }
        }
        public void A01()
        {
            SqlSetCommand(@" SELECT can_add_users FROM iksys.users WHERE user_name=current_user ",0);
            SqlOpenQuery(0,null); OS=(object[])ReadSelect(0);
            if (!OS[0]) {ShowM("Brak uprawnień","Administracja",0,2); return;}
            T=(object[]) ReadField(new string[] {"user_name","real_name","id"});
            y="Czy zmienić drugie hasło użytkownikowi "+ToString(T[1])+" ";
            y=ShowM(y,"Administracja",4,1);
            if (y==6)
            {
                var h="";
                h=MyInputBox("TextBox","Podaj nowe h a s ł o",h,"");
                if (h=="Cancel") {ShowM("Zmiana hasła anulowana","Administracja",0,0); return;}
                // An empty entry becomes null, so the update clears the second password instead of
                // storing an empty string.
                if (h=="") h=null;
                SqlSetCommand(@"update iksys.users set drugie_haslo=null where user_name=:_user; "+
                              @"update iksys.users set drugie_haslo=:_h where user_name=:_user; ",0);
                SqlAddParameterT<string>("_h",h);
                SqlAddParameter("_user",T[0]);
                SqlOpenDml();
                ShowM("Hasło zostało zmienione ","Administracja",0,0);
                // Uses the id read alongside the user fields.
                GridRefresh("MUUPRAW",T[2]);
            }
        }
    }
}
