/*
 * Generates inventory sheets without prices for the selected inventory group by calling the
 * database function narz.na_asn, but only after a chain of guards. A00 acts only when the view has
 * records. It stops with a message if the chosen year and month are archived, if differences were
 * already posted for the group, or if difference positions or priced sheets already exist for it.
 * The user must confirm, and must confirm a second time when sheets already exist. The first value
 * the function returns decides the final message.
 */
using System;using System.Windows.Forms;using System.IO;using System.Diagnostics;
using QualaTro.Algor;

namespace QualaTro.Algor.N1.NaInwentaryzacja
{
public class NARZGENASN:AlgorBase{public void A00(){
il=RecCount();
if ((il>0)){
r=ToInt(GetToolStripValue("NI01","NI01_rok"));
m=ToInt(mc);
TN=RMArchiw("N1", r, m);
if (TN){
ShowM("Rok archiwalny - Generowanie ASN bez cen jest niemożliwe!!","Narzędziownia");
return;}
// TGr[0] is passed as the group id to every following query, while TGr[1] is the group name shown
// in messages.
TGr=ReadField("id","grupa");
SqlSetCommand(" SELECT roznice_dopisano FROM na_grupy_inw WHERE id=:_id ");
SqlAddParameter("_id",TGr[0]);
SqlOpenQuery();
DOPISANO=ReadSelect();
if ((DOPISANO[0])){
ShowM("Generowanie anulowane \n Skreśl najpierw dopisane różnice inwentaryzacyjne dla grupy "+ToString(TGr[1]),"Narzędziownia");
return;}
SqlSetCommand(" SELECT count(*) from na_roznice_inw_poz rp LEFT JOIN na_roznice_inw r on r.id=rp.id_na_roznice_inw where id_na_grupy_inw = :_id ");
SqlAddParameter("_id",TGr[0]);
SqlOpenQuery();
TROZ=ReadSelect();
if ((TROZ[0]>0)){
ShowM("Istnieją wygenerowane wcześniej różnice inwentaryzacyjne na grupie "+ToString(TGr[1])+" \n Przed generowaniem arkuszy bez cen wykasuj najpierw pozycje na różnicach inwentaryzacyjnych","Narzędziownia");
return;}
SqlSetCommand(" SELECT count(*) FROM na_asn_zc_poz rp LEFT JOIN na_asn_zc r on r.id=rp.id_na_asn_zc where id_na_grupy_inw = :_id ");
SqlAddParameter("_id",TGr[0]);
SqlOpenQuery();
TZC=ReadSelect();
if ((TZC[0]>0)){
ShowM("Istnieją wygenerowane wcześniej arkusze z cenami na grupie "+ToString(TGr[1])+" \n Przed generowaniem arkuszy bez cen wykasuj najpierw pozycje na arkuszach z cenami","Narzędziownia");
return;}
k=ShowM("Czy wygenerować arkusze spisowe dla grupy "+TGr[1],"Narzędziownia",ShowMKind._mbQuestion,ShowMButtons._mbYesNo);
// Any answer other than 6 ends the method without a message.
if ((k==6)){
SqlSetCommand(" SELECT count(*) FROM na_arkusze_inw WHERE id_na_grupy_inw=:id_gr ");
SqlAddParameter("id_gr",TGr[0]);
SqlOpenQuery();
TIl=ReadSelect();
if ((TIl[0]>0)){
p=ShowM("Arkusze już były wygenerowane. Wygenerować ponownie?","Narzędziownia",ShowMKind._mbQuestion,ShowMButtons._mbYesNo);
if ((p==6)){
SqlSetCommand(" SELECT narz.na_asn(:idd::BIGINT) ");
SqlAddParameter("idd",TGr[0]);
SqlOpenQuery();
TWynik=ReadSelect();
GridRefreshForm("Narzędziownia","NI02");
GridRefreshForm("Narzędziownia","NI02SPEC");}else{
ShowM("Generowanie przerwane.","Narzędziownia");
return;}}else{
SqlSetCommand(" SELECT narz.na_asn(:idd::BIGINT) ");
SqlAddParameter("idd",TGr[0]);
SqlOpenQuery();
TWynik=ReadSelect();
GridRefresh("NI02");}
// Both generating branches set TWynik before this check, because the declining path returns
// earlier; a value of 0 counts as success.
if ((TWynik[0]==0)){
ShowM("Generowanie zakończone","Narzędziownia",ShowMKind._mbInformation,ShowMButtons._mbOK);
return;}else{
ShowM("Wystąpiły błędy","Narzędziownia");
return;}}}
}
}
}
