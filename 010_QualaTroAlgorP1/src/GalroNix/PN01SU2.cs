

/*
 * Two grid algorithm classes. PN01SU2 hides a fixed set of columns, then hides and relabels every
 * column whose code is returned by a database query, and opens a user panel. PN01SZ refreshes its
 * grid.
 */
namespace QualaTro.Algor.P1.GalroNix {
  public class PN01SU2: AlgorBase  {         
    public void A00() {
      HideColumn("wynmc", true);
      HideColumn("stawg", true);
      HideColumn("funmc" , true );
      HideColumn("brygad" , true );
      HideColumn("ds0mc" , true );
      HideColumn("ds1mc" , true );
      HideColumn("ds2mc" , true );
      HideColumn("ds3mc" , true );
      HideColumn("ds4mc" , true );
      HideColumn("ds5mc" , true );
      HideColumn("ds6mc" , true );
      HideColumn("ds7mc" , true );
      HideColumn("ds8mc" , true );
      HideColumn("ds9mc" , true );
      HideColumn("proc1" , true );
      HideColumn("proc2" , true );
      HideColumn("proc3" , true );

      // A null status counts as false through coalesce. The pattern comes from the highest-id
      // nf_cnf row. If it matches the fixed list string, bpedit also filters the rows; otherwise
      // every row passes.
      SqlSetCommand(@"SELECT kodskl, nazskl FROM pl_skladniki where t_root='ka_angaze' and coalesce(status,false)=false and case when 'PAN,PUP,ZUP,FAC'~(select idfirm from iksys.nf_cnf order by id desc limit 1  ) then bpedit else true end", 0);
      SqlOpenQuery(1);
      TL=ReadSelect(1); CurRecordZero(1); 
      dynamic x1;
      // In each row, the first field is a column code and the second is its label text.
      while(SqlRead(1, out x1)){
        HideColumn( x1[0] , true ); 
        TextColumn(x1[0] , x1[1] );
      }
    }


    public void A01(){
      AnyUserPanel( "PN01SU2" );
    }

  }




  public class PN01SZ : AlgorBase {
    public void A01(){
      GridRefresh("PN01SZ");
    }
  }
}
