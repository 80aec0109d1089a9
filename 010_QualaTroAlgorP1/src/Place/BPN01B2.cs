namespace QualaTro.Algor.P1.Place {
public class BPN01B2:AlgorBase { // ------------------ Odblokowanie LP ------------------
  public void A00() {
    il = RecCount();
    if(il>0) {
      T1 = (object[])ReadField("id"); r = ToInt(rokKal); m = ToInt(mcKal); TN = RMKalArchiw("P1",r,m);
      if(TN==true) { ShowM("W archiwalnych miesiącach nie można odblokować list płac ","Odblokowanie list płac",0,2); return; }
      pn = PanelName(); st = GridSelRow();
      if(IsEmpty(st)) st = T1[0];
      SqlSetCommand(
        "select id from pl_listy where id in ("+st+") and status=true order by nr_listy");
      SqlOpenQuery(1,null);
      dynamic rec;
      while(SqlRead(1,out rec)) {
        SqlSetCommand(
          " UPDATE pl_listy SET status=false WHERE id = :idd; ",0);
        SqlAddParameter("idd",rec[0]);
        SqlOpenDml();
        GridRefresh(pn,rec[0]);
      }
    }
  }
}}
