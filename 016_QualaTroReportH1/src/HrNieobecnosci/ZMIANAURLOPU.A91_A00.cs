/*
 * Sets up the "Zmiana wymiaru urlopu na 26 dni" report. A00 fixes the report date, gives captions
 * to columns p00 to p17 and chooses grid or selection mode. It then runs step 90 and header 91
 * with selekcja raised, and sorts. A91 sets the page flags and prints a three-row column header.
 */
namespace QualaTro.Report.H1.HrNieobecnosci {
  using System;
  using QualaTro.Algor;
  
  public partial class ZMIANAURLOPU: ReportBase {
    
    /* 91 *** WYDRUKI: Zmiana wymiaru urlopu na 26 dni ****************/
    public void A91() {
      raport_strona=true; raport_move=true; raport_nazwa="Zmiana wymiaru urlopu na 26 dni";
      raport_selekcja=true; raport_nazwa_rm1=""; raport_nazwa_rm2="";
      RunAlgor("NAGLOWEK1");
      // Rows p01 to p03 stack into one header; after the row key, each array holds 18 cells, and
      // the same position in every row belongs to the same column.
      DruP(new String[]{"p01","   ","     ","               ","     ","   ",
        "Id   ","    ","Zakład   "," ",""," pracy  ","   ","    ",
        "Razem","   ","Lata         ","Wykszt.","Zmiana   "});
      DruP(new String[]{"p02","Lp.","Nr  ","Nazwisko i Imię","Dział","Kat",
        "kadr.","    ","poprzedni","      ","     ","obecny","   ","czas",
        "pracy","   ","pracy","lata    ","na dzień    "});
      DruP(new String[]{"p03","   ","Prac.","              ","     ","   ",
        "     ","lata","mc       ","dni   ","lata ","mc    ","dni","lata",
        "mc   ","dni","     ","       ","            "});
    }
    
    public void A00() {
      dat=DataNowS("yyyy-MM-dd"); datap=Coalesce(datap,dat);
      ColumnHide("p00","Lp",true); ColumnHide("p01","Numer ewidencyjny",true);
      ColumnHide("p02","Nazwisko i imię",true); ColumnHide("p03","Dział",true);
      ColumnHide("p04","Kategoria",true); ColumnHide("p05","Identyfikator kadrowy",true);
      ColumnHide("p06","Zakład pracy poprzedni lata",true);
      ColumnHide("p07","Zakład pracy poprzedni mc",true);
      ColumnHide("p08","Zakład pracy poprzedni dni",true);
      ColumnHide("p09","Zakład pracy obecny lata",true);
      ColumnHide("p10","Zakład pracy obecny mc",true);
      ColumnHide("p11","Zakład pracy obecny dni",true);
      ColumnHide("p12","Razem czas pracy lata",true);
      ColumnHide("p13","Razem czas pracy mc",true);
      ColumnHide("p14","Razem czas pracy dni",true);
      ColumnHide("p15","Lata pracy",true);
      ColumnHide("p16","Wykształcenie lata",true);
      ColumnHide("p17","Zmiana na dzień",true);
      // Any grid value other than "selekcja", empty included, becomes "grid", so exactly one
      // branch below runs.
      p1=1; datap=IsEmpty(datap)?dat:datap; grid=(grid=="selekcja")?grid:"grid";
      // Grid mode takes the year from rok and overwrites datap with Now(), dropping the date
      // chosen above.
      if (grid=="grid") { T=ReadField("id_ka_umowy"); _roki=rok; datap=Now(); }
      else {
        T=Tabl(NULL);
        // The year is the first four characters of staz_data, or rokKal when staz_data is empty.
        if (!IsEmpty(staz_data)) _roki=Substring(staz_data,0,4); else _roki=rokKal;
      }
      raport="ZMIANAURLOPU"; ident="";
      // selekcja is true only around step 90 and header 91.
      selekcja=true; RunAlgor(raport,90); Header(raport,91); selekcja=false;
      TOrder=Tabl(0); TKumul=Tabl(0); SqlSorti("t",TOrder,TKumul);
    }
    
  }
}
