/*
 * Builds a printed report for one document row by reading the row's fields and looking up the
 * place, person, document type and branch. It then asks the user to pick one of four report kinds
 * and runs the report's algorithm and header steps before the final sort.
 */
using System.Linq;
using QualaTro.Algor;


namespace QualaTro.Report.W1.WpMelvetec
{
  public partial class BWP07DRU : ReportBase 

  {

    public void A00() 
    {
      // The field order matters: later steps read T by position, with 1 as the person, 3 as
      // id_dok, 4 as the place, 5 as the document type and 6 as the branch.
      T = ReadField(new string[] { "id", "id_wp_osoby", "data_dok", "id_dok", "id_wp_miejsca",
         "id_wp_typ_dokumentu", "przekazanie_oddzial" });

      if (!IsEmpty(T[4])) 
      {
        // miejsce
        SqlSetCommand ("select  opis from wp_miejsca where id=:id", 0);
        SqlAddParameterT<long>("id", T[4]);
        SqlOpenQuery(0);
        TM = ReadSelect(0);
      }
      else
      {
        // A one-cell empty row gives TM the same shape as a query result when no place is set.
        TM = Tabl(new object[] { "" });
      }

      if (!IsEmpty(T[1])) 
      {
        // osoba
        SqlSetCommand ("select  opis from wp_osoby where id=:id", 0);
        SqlAddParameterT<long>("id", T[1]);
        SqlOpenQuery(0);
        TD = ReadSelect(0);
      }
      else
      {
        TD = Tabl(new object[] { "" });
      }

      // type  order
       sel = "select 'A' as v, 'Zmiana osoby odpowiedzialnej' as k union select 'B' as  v,'Zmiana miejsca użytkowania' as k " +
        " union select 'C' as v,'Zmiana osoby odpowiedzialnej/miejsca użytkowania' as k " +
        " union select 'D' as v,'Inne dokumenty' as k  order by v";
      xx="";
      xx = MyInputBox("ComboBox", "Wybierz rodzaj raportu", "", sel);
      // Cancel returns before any further query, algorithm or header step runs.
      if (xx == "Cancel") return;

      // Kind D hides columns 6 and 7 in both the "p" and the "P" sections.
      if (xx == "D")
      {
        ColumnHide ("p", 6);
        ColumnHide ("p", 7);
        ColumnHide ("P", 6);
        ColumnHide ("P", 7);
      }
        
      // typ dokumentu - podstawowy

      SqlSetCommand("select  typ,nazwa from wp_typ_dokumentu where id=:id", 0);
      SqlAddParameterT<long>("id", T [5]);

      SqlOpenQuery(0);
      T3 = ReadSelect(0);


      // odzialy komorki w historii

      SqlSetCommand ("select  ( select upper(oddz || ' ' || oddz_nazwa) from wpx_oddz  where oddz=:odz )", 0);
      SqlAddParameterT<string>("odz", T [6]);
      SqlOpenQuery(0);
      T4 = ReadSelect(0);

      st = GridSelRowField("WP07", "id_dok");
      // The selected WP07 grid row's id_dok is used first, and the row's own id_dok only when that
      // is empty.
      if (IsEmpty(st)) st = ToString(T [3]) ;   // id_dok

      lp = 0;
      raport = "BWP07DRU";

      RunAlgor(raport, 90);
      Header(raport, 91);

      TOrder = Tabl(0);
      TKumul = Tabl(0);

      SqlSorti("t", TOrder, TKumul);

    }

  }
}     // namespace     
