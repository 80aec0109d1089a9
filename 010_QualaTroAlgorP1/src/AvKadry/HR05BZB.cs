namespace QualaTro.Algor.P1.AvKadry {
/// <summary>
/// Handlers share inherited members such as B, G, r, m, TN and result as scratch state, so each
/// call overwrites what the previous one left.
/// </summary>
public class HR05BZB:AlgorBase {
public void A03() {
il=RecCount();
if(il>0) {
  // Only the first value of the current record's id_skladnika is used; an empty value skips both
  // the lookup and the drawing.
  T=ReadField("id_skladnika");
  if(!IsEmpty(T[0])) {
    SqlSetCommand(" SELECT nazskl FROM skladniki WHERE id=:_id ");
    SqlAddParameter("_id",T[0]);
    SqlOpenQuery();
    G=ReadSelect();
    font=Tabl("Verdana",9,1);
    color="0;0;0";
    color1="0;64;128";
    color2="0;128;0";
    // Draws the first selected column (nazskl) at position 10,20 in color2.
    DrawString(G[0],"font",color2,10,20);
  }
}
}
public void A04() {
B=ReadFieldMaster("id");
SqlSetCommand(" SELECT rok,mc FROM ka_harmbza WHERE id=:_id ");
SqlAddParameter("_id",B[0]);
SqlOpenQuery();
G=ReadSelect();
r=ToInt(G[0]);
m=ToInt(G[1]);
// RMKalArchiw checks the master row's year and month for P1; when it returns true, result=false
// rejects the add.
TN=RMKalArchiw("P1",r,m);
if(TN) {
  ShowM("W archiwalnym miesiącu nie można dopisywać","Komunikat",0,2);
  result=false;
  return;
}

Harm_Refresh();
}
public void A06() {
B=ReadFieldMaster("id");
SqlSetCommand(" SELECT rok,mc FROM ka_harmbza WHERE id=:_id ");
SqlAddParameter("_id",B[0]);
SqlOpenQuery();
G=ReadSelect();
r=ToInt(G[0]);
m=ToInt(G[1]);
// Same archive check as A04, but for editing, and nothing is refreshed afterwards.
TN=RMKalArchiw("P1",r,m);
if(TN) {
  ShowM("W archiwalnym miesiącu nie można edytować","Komunikat",0,2);
  result=false;
  return;
}
}
public void A10() {
// A03 runs first, then the schedule key comes from the current record's id_ka_harmbza instead of
// the master id used by A12.
A03();
B=ReadField("id_ka_harmbza");
SqlSetCommand(" SELECT rok,mc,id_ka_umowy FROM ka_harmbza WHERE id=:_id ");
SqlAddParameter("_id",B[0]);
SqlOpenQuery();
G=ReadSelect();
SqlSetCommand(" SELECT place.harmbza_update(:_rok::int2,:_mc::int2, :_id_ka_umowy:: int8) ");
SqlAddParameter("_id_ka_umowy",G[2]);
SqlAddParameter("_rok",G[0]);
SqlAddParameter("_mc",G[1]);
SqlOpenDml();
Harm_Refresh();
}
public void A11() {
B=ReadFieldMaster("id");
SqlSetCommand(" SELECT rok,mc FROM ka_harmbza WHERE id=:_id ");
SqlAddParameter("_id",B[0]);
SqlOpenQuery();
G=ReadSelect();
r=ToInt(G[0]);
m=ToInt(G[1]);
TN=RMKalArchiw("P1",r,m);
if(TN) {
  // Deletion is blocked in an archived month; otherwise the schedule is refreshed.
  ShowM("W archiwalnym miesiącu nie można kasować","Komunikat",0,2);
  result=false;
  return;
}

Harm_Refresh();
}
public void A12() {
B=ReadFieldMaster("id");
SqlSetCommand(" SELECT rok,mc,id_ka_umowy FROM ka_harmbza WHERE id=:_id ");
SqlAddParameter("_id",B[0]);
SqlOpenQuery();
G=ReadSelect();
// Recalculates the schedule for the master row's year, month and contract, casting them to int2
// and int8 on the database side.
SqlSetCommand(" SELECT place.harmbza_update(:_rok::int2,:_mc::int2, :_id_ka_umowy:: int8) ");
SqlAddParameter("_id_ka_umowy",G[2]);
SqlAddParameter("_rok",G[0]);
SqlAddParameter("_mc",G[1]);
SqlOpenDml();
Harm_Refresh();
}
}
}
