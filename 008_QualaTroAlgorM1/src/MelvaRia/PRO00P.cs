/*
 * Handlers for the PRO00 panel read the selected project id, check a permission query before
 * launching PROJEKTUPRAW, reject a currency without a rate, and refresh counters or run sub-panel
 * algorithms.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.M1.MelvaRia {
public class PRO00P : AlgorBase {
public void A01() {
}
public void A02() {
T=ReadFieldPanel("PRO00", "id");GridRefresh("PRO00", T[0]);
}
public void A04() {
TP=ReadFieldPanel("PRO00", "id");
// The first boolean column of this query gates the launch; a false value shows a message and
// cancels with result set to false.
SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text) ");
SqlAddParameterT<string>("_id", TP[0]);
SqlOpenQuery();
S=ReadSelect(0);
if (!S[0]) {
ShowM("Projekt zamknięty", "Komunikat", 0, 2);
result=false;
return;
}
// Unlike A06, the id is cleared and mode 1 is passed.
idprojekt= NULL;
RunAlgor("PROJEKTUPRAW",1);
}
public void A06() {
TP=ReadFieldPanel("PRO00", "id");
SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text) ");
SqlAddParameterT<string>("_id", TP[0]);
SqlOpenQuery();
S=ReadSelect(0);
if (!S[0]) {
ShowM("Projekt zamknięty", "Komunikat", 0, 2);
result=false;
return;
}
T=ReadFieldPanel("PRO00", "id");
idprojekt=T[0];
RunAlgor("PROJEKTUPRAW",0);
}
public void A09() {
T=ReadField("id_ks_waluta");
if (!IsEmpty(T[0])) {
T1=ReadField2("kurs");
// A zero rate clears the chosen currency and cancels.
if (T1[0] == 0) {
Show("Brak kursu");
SaveField("id_ks_waluta",NULL);
result=false;
}
}
}
public void A10() {
RefreshCounters("PRO00PT");
}
public void A11() {
T=ReadFieldPanel("PRO00", "id");
idprojekt=T[0];
RunAlgor("PROJEKTUPRAW",0);
}
public void A16() {
if (SpecPanelName == "PRO00SFAK") {RunAlgor("PRO00SFAK",1);}
if (SpecPanelName == "PRO00SPW") {RunAlgor("PRO00SPW",1);}
}
}
}
