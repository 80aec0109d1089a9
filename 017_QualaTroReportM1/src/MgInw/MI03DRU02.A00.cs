/*
 * Sets up the MI03DRU02 report: hides columns p00 to p08, zeroes six running totals, runs
 * algorithm 90 and, only if IsSelect then holds, runs 91, builds the header, sorts table t and
 * sets dot formats for p03 to p06.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgInw
{
  public partial class MI03DRU02 : ReportBase
  {

    #region A00
    public void A00( )
    {
      ColumnHide( "p00", "Lp"  , true );
      ColumnHide( "p01", "Indeks"  , true );
      ColumnHide( "p02", "Nazwa"  , true );
      ColumnHide( "p03", "Jednostka miary"  , true );
      ColumnHide( "p04", "Cena"  , true );
      ColumnHide( "p05", "Ilość spisana"  , true );
      ColumnHide( "p06", "Wartość spisana"  , true );
      ColumnHide( "p07", "Ilość karoteka"  , true );
      ColumnHide( "p08", "Wartość karoteka"  , true );
      // Totals are reset on every call so values from an earlier run do not carry over.
      suma  = 0;
      suma_w = 0;
      suma3_w = 0;
      suma_k = 0;
      suma_w_k = 0;
      suma3_w_k = 0;
      this.raport  = "MI03DRU02";
      RunAlgor(this.raport,90 );

      // When IsSelect is false after step 90, no header, sort or formatting follows.
      if( !IsSelect ) return;

      RunAlgor(this.raport,91 );
      Header(this.raport,91 );

      TOrder  = Tabl(5 );
      TKumul  = Tabl(0 );
      SqlSorti("t" , TOrder  , TKumul );
      FormatDot("p03",5,-2);
      FormatDot("p04",5,-2);
      FormatDot("p05",5,-2);
      FormatDot("p06",5,-2);
      FormatDot("p03",7,-2);
      FormatDot("p04",7,-2);
      FormatDot("p05",7,-2);
      FormatDot("p06",7,-2);
    }
    #endregion
  }
}
