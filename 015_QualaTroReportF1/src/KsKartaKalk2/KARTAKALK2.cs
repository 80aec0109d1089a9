/*
 * Loads the descriptive text for a calculation card into the OPIS table. A81 first reads a header
 * row from ks_kalk_opis whose id is KALK[15]. Only if IsSelect is set after that read does it run
 * a second query keyed by the header's id. b_opis ends true only when OPIS holds at least one row.
 */
namespace QualaTro.Report.F1.KsKartaKalk2
{
    using D = System.Double;
    using DT = System.DateTime;
    using L = System.Int64;
    using Math = global::System.Math;
    public partial class KARTAKALK2 : Algor.ReportBase
    {
        dynamic dru_page_old, TTytul, tkol1, tkol2, tkol3, tkol4, tkol5, tkol6;
        public void A81()
        {
            // Reset first so that a call which finds no header, or no rows, leaves b_opis false
            // instead of keeping an earlier call's value.
            this.b_opis = false;
            // Only a top-level row, one with no parent id, matches, and limit 1 keeps a single
            // header. Nulls in dane0 to dane15 come back as empty strings.
            this.s3 = @"
                   select id, coalesce(dane0,''), coalesce(dane1,''), coalesce(dane2,''), coalesce(dane3,''), coalesce(dane4,''), coalesce(dane5,''),coalesce(dane6,''), coalesce(dane7,''), coalesce(dane8,''), coalesce(dane9,''), coalesce(dane10,''), coalesce(dane11,''), coalesce(dane12,''), coalesce(dane13,''), coalesce(dane14,''), coalesce(dane15,'')
                   from ks_kalk_opis
                   where id=:_id and id_ks_kalk_opis is null
                   limit 1
                  ";
            this.SqlSetCommand(this.s3);
            this.SqlAddParameterT<L>("_id", this.KALK[15]);
            this.SqlOpenQuery(0, null);
            this.TYT = this.ReadSelect(0);
            if (this.IsSelect)
            {
                // UNION merges the header's child rows with the rows from kalkulacja_opis and
                // drops exact duplicates, and order by konto sorts the combined set. Both halves
                // return konto plus sixteen text columns so that their columns line up.
                this.s3 = @"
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
                this.SqlSetCommand(this.s3);
                // TYT[0] is the id column of the header row read above. The SQL casts the
                // function's arguments to bigint and smallint.
                this.SqlAddParameter("id_ks_kalk_opis", this.TYT[0]);
                // TROK[1] is passed as the year and TROK[0] as the month.
                this.SqlAddParameter("_rok", this.TROK[1]);
                this.SqlAddParameter("_mc", this.TROK[0]);
                this.SqlAddParameter("_ksiegi", this._ksiegi);
                this.SqlOpenQuery(0, null);
                // All rows of the open query are loaded into the table named OPIS.
                this.DTVSqlLoad("OPIS", -1, 0);
                if (this.DTVCount("OPIS") > 0)
                    this.b_opis = true;
            }
        } /*/A81*/
    } /*/KARTAKALK2*/
} /*/P*/
