/*
 * Copies the current record's report to another database: after a port check on the IKSYS
 * connection, a confirmation and a typed database letter, a stored function does the copy.
 */
using QualaTro.Algor.Core;
namespace QualaTro.Algor.A1.Administracja{
public class BMUSELG3 : AlgorBase{
public void A00(){
    SqlSetCommand(" select setting='5432' from pg_settings where name='port' ",SQLC.IKSYS);
    SqlOpenQuery();
    T=(object[])ReadSelect();
    if (T[0] == false)
    {
        ShowM("Na tej bazie nie można uruchamiać funckji\n To nie jest ZWK", "Administracja");
                return;
    }
    k=ShowM("Czy chcesz przekopiować raport na bazy ZWK ?","Administracja",4,1);
if ( k== 6){
w="A|B|C|G|K|L|P|R|S|W|V|Y";
   // The letter list is only default text; the typed value goes to the function unchanged.
   w = MyInputBox("TextBox", "Wpisz literę bazy A|B|C ", w, "");
if ( w == "Cancel"){
return;
}
T1=(object[])ReadField("id");
SqlSetCommand(" select iksys.raporty_przepisz_oddzial(:_id :: bigint,:_oddz :: text)",SQLC.IKSYS);
SqlAddParameterT<long>("_id", T1[0]);
SqlAddParameterT<string>("_oddz", w);
SqlOpenDml();
ShowM("Kopiowanie raportu zostało zakończone","Administracja");
}
}
}}
