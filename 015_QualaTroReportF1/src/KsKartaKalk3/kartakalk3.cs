/*
 * Loads the descriptions for a calculation report. A81 reads the top-level description row of the
 * calculation whose id is KALK[15] into TYT. When that row exists, it fills the "OPIS" view with
 * the row's child descriptions merged with rows computed by kalkulacja_opis for the month and year
 * in TROK, and sets b_opis to record whether any rows came back.
 */
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsKartaKalk3
{
  public partial class KARTAKALK3 : ReportBase
  {
    dynamic fl_k1;
    dynamic kk;
    dynamic lp_max;
    dynamic oneRow;
    dynamic TA0;
    dynamic TLP;
    public void A81()
    {
      // Reset first so b_opis stays false unless the second query returns rows, including when no
      // header row is found.
      b_opis = false;
      // Only a row with no parent qualifies as the header, and coalesce turns null text columns
      // into empty strings.
      s3 = @"
                   select id, coalesce(dane0,''), coalesce(dane1,''), coalesce(dane2,''), coalesce(dane3,''), coalesce(dane4,''), coalesce(dane5,''),coalesce(dane6,''), coalesce(dane7,''), coalesce(dane8,''), coalesce(dane9,''), coalesce(dane10,''), coalesce(dane11,''), coalesce(dane12,''), coalesce(dane13,''), coalesce(dane14,''), coalesce(dane15,'')
                   from ks_kalk_opis
                   where id=:_id and id_ks_kalk_opis is null
                   limit 1
                  ";
      SqlSetCommand(s3);
      SqlAddParameterT<long>("_id", KALK[15]);
      SqlOpenQuery();
      // TYT[0] holds the header id and TYT[1] to TYT[16] its sixteen texts.
      TYT = (object[])ReadSelect();
      if (IsSelect)
      {
        // The union puts stored child rows and function rows into one list sorted by konto, and it
        // also drops rows repeated across both sources.
        s3 = @"
                        select konto, coalesce(dane0,''), coalesce(dane1,''), coalesce(dane2,''), coalesce(dane3,''), coalesce(dane4,''), coalesce(dane5,''),coalesce(dane6,''), coalesce(dane7,''), coalesce(dane8,''), coalesce(dane9,''), coalesce(dane10,''), coalesce(dane11,''), coalesce(dane12,''), coalesce(dane13,''), coalesce(dane14,''), coalesce(dane15,'')
                        from ks_kalk_opis
                        where id_ks_kalk_opis=:id_ks_kalk_opis
            		  union
                       select konto,coalesce(opis1,''),coalesce(opis2,''),coalesce(opis3,''),coalesce(opis4,''),coalesce(opis5,''),coalesce(opis6,''),coalesce(opis7,''),
            				     coalesce(opis8,''),coalesce(opis9,'') ,coalesce(opis10,'') ,coalesce(opis11,'') ,coalesce(opis12,'') ,coalesce(opis13,'') ,coalesce(opis14,'') ,coalesce(opis15,'') ,coalesce(opis16,'')
            		 from kalkulacje.kalkulacja_opis(:id_ks_kalk_opis::bigint,:_rok::smallint,:_mc::smallint,:_ksiegi::smallint)
            	          x(konto text,opis1 text,opis2 text,opis3 text,opis4 text,opis5 text,opis6 text,opis7 text,opis8 text,opis9 text,opis10 text,opis11 text,opis12 text,opis13 text,opis14 text,opis15 text,opis16 text)
                        order by konto --,coalesce(id_ks_kalk_opis,0)
                      ";
        SqlSetCommand(s3);
        SqlAddParameter("id_ks_kalk_opis", TYT[0]);
        // TROK[1] is passed as the year and TROK[0] as the month.
        SqlAddParameter("_rok", TROK[1]);
        SqlAddParameter("_mc", TROK[0]);
        SqlAddParameter("_ksiegi", ksiegi);
        SqlOpenQuery();
        DTVSqlLoad("OPIS");
        if (DTVCount("OPIS") > 0)
        {
          b_opis = true;
        }
      }
      else
      {
        // With no header found, TYT keeps the seventeen-item layout of a found row, with id 0 and
        // sixteen empty strings.
        TYT = Tabl(0, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
      }
    }
  }
}
