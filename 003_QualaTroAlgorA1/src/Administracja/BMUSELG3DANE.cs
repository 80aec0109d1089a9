/*
 * After confirmation, a stored function builds the field list for the current report's id, then
 * the MUSELDANEPOLA grid reloads.
 */
using QualaTro.Algor.Core;
namespace QualaTro.Algor.A1.Administracja{
public class BMUSELG3DANE : AlgorBase{
public void A00(){
    k=ShowM("Czy wygenerować listę pól","Administracja",4,1);
if ( k== 6){
T1=(object[])ReadField("id");
SqlSetCommand(" select iksys.raporty_lista_pol(:_id :: bigint)",SQLC.IKSYS);
SqlAddParameterT<long>("_id", T1[0]);
SqlOpenDml();
GridRefresh("MUSELDANEPOLA");
ShowM("Generowanie  zakończone","Administracja");
}
}
}}
