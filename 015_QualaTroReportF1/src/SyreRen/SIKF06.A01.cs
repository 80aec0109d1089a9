/*
 * Gathers input rows from t into group state held in class fields. The first row of a group (lp_2
 * zero) resets the counters. When t[19] is nonzero or t[20] is zero, it either queries
 * ks_rozrachunki by the ids in t[28] and t[27] or prints a blank p19 line. Every row then adds
 * t[20] to kw_z.
 */
using System.Linq;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;

using QualaTro.Algor;

namespace QualaTro.Report.F1.SyreRen
{
  public partial class SIKF06 : ReportBase
  {
    public void A01()
    {
      f = 0;
      if ( lp_2 == 0 )
      {
        if ( lp_3 == 0 ) { ko_f = 0m; ko_z = 0m; ko_o = 0m; }
        lp_2f = 0;
        lp_2z = 0;
        // fakzap is 1 when t[19] is nonzero or t[20] is zero, e.g. t[19]=0 and t[20]=5 give 0 and
        // skip this block.
        fakzap = ( t[19] != 0 || t[20] == 0 ) ? 1 : 0;
        if ( fakzap == 1 )
        {
          t[28] = t[28] ?? "";
          if ( t[28] != "" )
          {
            // Both strings are joined as they are inside the SQL array literal, so together they
            // must form a comma-separated id list.
            fakt_idy = t[28] + t[27];
            sx = @" select r.rok_kal, r.mc_kal, nr_dowodu, r.opis, sd, ndowo, r.d_dowodu, r.term_p,
                                  case when opera>2 then -kwota else kwota end as kwota
                                  from ks_rozrachunki r
                                  left join sl_sd sd on sd.id=id_sl_sd
                                  where r.id = any(array[" + fakt_idy + "]) ";
            SqlSetCommand( sx );
            SqlOpenQuery( 22, null );
            TOrder = Tabl( 0 );
            TKumul = Tabl( 0 );
            SqlSorti( 22, "t22", TOrder, TKumul, 22 );
            lp_2z = 1;
          }
          else
          {
            LineMove( -1, "p19" );
            DruY( 
              "p19",
              "",
              "",
              "",
              "",
              "",
              "",
              "",
              "",
              "",
              "",
              "",
              "",
              "" );
          }
          lp_2f = 1;
        }
        t2 = TablCopy( t );
        kw_f = t[19];
        // kw_z starts at zero so that the addition below also counts this first row's t[20].
        kw_z = 0m;
        kw_o = t[25];
        konto = t[0];
        naz_kon = t2[18];
        fl_nag = true;
      }
      if ( t[20] != 0 )
      {
        kw_z = kw_z + t[20];
        lp_2z = lp_2z + 1;
      }
      lp_2 = lp_2 + 1;
      fl_nag = true;
    }
  }
}
