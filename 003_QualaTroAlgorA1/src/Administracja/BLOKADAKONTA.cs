/*
 * Locks or unlocks the PostgreSQL login of the user in the current record, but only if the current
 * database user has can_add_users. An empty f_d_end leads to the lock path, which asks for a start
 * date and a reason. Otherwise the unlock path runs. Both paths change the role's expiry and the
 * stored reason, then refresh two grids for that record's id.
 */
using System;

namespace QualaTro.Algor.A1.Administracja
{
public class BLOKADAKONTA: AlgorBase
{

public void A00()
    {
        SqlSetCommand(" SELECT can_add_users FROM iksys.users WHERE user_name=current_user ");
        SqlOpenQuery(0);
        OS=ReadSelect(0);
        // Without the permission the method stops after the message and changes nothing.
        if(!OS[0]) { ShowM("Brak uprawnień", "Administracja", 0, 2); return;}
        T = ReadField( new string[] { "id","user_name","real_name","f_d_end"});

        if(IsEmpty(T[3]))
            {
            y =  ShowM("Czy chcesz zablokować konto użytkownikowi "+ToString(T[2])+" \nlogin="+ToString(T[1])+"  ","Administracja",4,1);
            if(y==6)
                {
                // The server's date, not the client's, is the default shown in the date picker.
                SqlSetCommand(" SELECT now()::date ");
                SqlOpenQuery(0);
                TNow = ReadSelect(0);
                data = TNow[0];

                KmC = MyInputBox("DateTimePicker|@|TextBox",
      "Wprowadź datę od której konto zostanie zablokowane|@|Wprowadź powód blokady",ToString(data)+"|@|","");
                c= "|@|";

if(KmC != "Cancel") {
// The two answers come back joined by the multi-character separator, so it is swapped for one
// character that SplitToTabl can split on.
KmC = Replace(KmC,c,"«");
TKmC = SplitToTabl(KmC,"«"); data  = ToDate(TKmC[0]); powod = TKmC[1];
                if(IsEmpty(powod)) { powod = ""; }
                }
else { return; }

                // VALID UNTIL rejects logins after the given date. Double quotes are doubled for
                // the role identifier, and single quotes for the string literals.
                s1 = " ALTER ROLE \"" + ToString(T[1]).Replace("\"", "\"\"") + "\" VALID UNTIL '" + ToString(data).Replace("'", "''") + "';";
                s1 = s1+" update iksys.users set haslo_blokada_powod='" + ToString(powod).Replace("'", "''") + "' where user_name='" + ToString(T[1]).Replace("'", "''") + "';";
                SqlSetCommand(s1);
                SqlOpenDml();
                GridRefresh("AE03", T[0]);
                GridRefresh("MUUPRAW", T[0]);
                x = ShowM("Konto użytkownika "+ToString(T[2])+" zostało zablokowane z dniem "+ToString(data),"Sprzedaż", 0,0);
                return;
                }
            }
        else
            {
            y = ShowM("Czy chcesz odblokować konto użytkownikowi " + ToString(T[2]) + " \nlogin=" + ToString(T[1]) + " ", "Administracja", 4, 1);
            if (y == 6)
            {
                // The value 'infinity' removes the expiry, and the blocking reason is cleared.
                s1 = " ALTER ROLE \"" + ToString(T[1]).Replace("\"", "\"\"") + "\" VALID UNTIL 'infinity';";
                s1 = s1 +  " update iksys.users set haslo_blokada_powod='' where user_name='" + ToString(T[1]).Replace("'", "''") + "';";
                SqlSetCommand(s1);
                SqlOpenDml();
                GridRefresh("AE03", T[0]);
                GridRefresh("MUUPRAW", T[0]);
                x = ShowM("Konto użytkownika " + ToString(T[2]) + " zostało odblokowane" , "Admnistracja", 0, 0);
                }
            }
} // method

}
}
