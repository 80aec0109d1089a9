/*
 * Computes a financial year and month from the selected calendar period through database
 * functions. When dekret is set, it runs lock and archive checks to decide whether posting may go
 * ahead. Only if allowed, it runs mg.mg_przetworzenie and stores the SQL texts for document
 * headers and decree lines in fields. It then runs the algorithm and header with selekcja raised,
 * resets the running totals, sorts the ts cursor and refreshes the grid. Finally, when posting was
 * allowed, it reports existing documents for each entry of DTVIDSD.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgNota
{
    public partial class MGNOTAKS : ReportBase
    {
        public void A00()
        {
            d_ksi = Data();
            // An empty r_dekr defaults to true before FormatDruk uses it; a value already set,
            // including false, is kept.
            r_dekr = IsEmpty(r_dekr) ? true : r_dekr;
            FormatDruk("p01", r_dekr);

            arok_kal = rokKala; amc_kal = mcKala; 
            arok = roka; amc = mca;

            // Both functions get the same calendar year, month, ledger and 'F1'; the month result
            // comes back in column 0 and the year in column 1, which is why arok_f reads index 1
            // and amc_f index 0.
            SqlSetCommand(@" SELECT modulf1.rmkal_rm_m(:rok1::int2,:mc1::int2,'F1'::varchar,:_ksiegi::int2), modulf1.rmkal_rm_r(:rok1::int2,:mc1::int2,'F1'::varchar,:_ksiegi::int2)  ");
            SqlAddParameter("rok1", arok_kal);
            SqlAddParameter("mc1", amc_kal);
            SqlAddParameter("_ksiegi", ksiegia);
            SqlOpenQuery(2);
            TROK1 = ( ((object[])(ReadSelect(2))));
            arok_f = ToInt(TROK1[1]);
            amc_f = ToInt(TROK1[0]);

            tn = false;
            // TN[0] is true when the calendar period is not after the lock period (months compared
            // by absolute value), '3' matches '^' plus bloka_konto, and the current user does not
            // match bloka_user; with a null bloka_user the empty pattern matches any user, so that
            // last condition is false.
            if (!IsEmpty(dekret)) {  SqlSetCommand(@" (select coalesce((:a_rok_kal,abs(:a_mc_kal))<=(bloka_rok,abs(bloka_mc)),false)  and coalesce('3'~('^'||bloka_konto),false)  and  not current_user~coalesce(bloka_user,'') from firma  limit 1)");
            SqlAddParameter("a_rok_kal", arok_kal);
            SqlAddParameter("a_mc_kal", amc_kal);
            SqlOpenQuery(3);
            TN = ( ((object[])(ReadSelect(3))));

            SqlSetCommand(@" select not public.rmkal_archiw_dop('M1'::text,:a_rok_kal::smallint,:a_mc_kal::smallint,:_ksiegi::smallint,current_user::character varying)");
            SqlAddParameter("a_rok_kal", arok_kal);
            SqlAddParameter("a_mc_kal", amc_kal);
            SqlAddParameter("_ksiegi", ksiegia);
            SqlOpenQuery(3);
            TNmag = ( ((object[])(ReadSelect(3))));

            SqlSetCommand(@" select not public.rmkal_archiw_dop('F1'::text,:a_rok_kal::smallint,:a_mc_kal::smallint,:_ksiegi::smallint,current_user::character varying) ");
            SqlAddParameter("a_rok_kal", arok_kal);
            SqlAddParameter("a_mc_kal", amc_kal);
            SqlAddParameter("_ksiegi", ksiegia);                                    
            SqlOpenQuery(3);
            TNksieg = ( ((object[])(ReadSelect(3))));

            // Posting needs all three: the F1 archive check true, dekret set, and the lock query
            // false. Example: TNksieg[0] true, dekret true, TN[0] true gives tn false and the
            // message below.
            dynamic e = TNksieg[0] && ToBool(dekret);

            tn = e && !TN[0];

            e = ToBool(dekret);
            // The message shows only when posting was asked for but refused.
            if (e && tn == false) {  ShowM(@"Księgowanie jest zablokowane","Komunikat", 0, 2);  }

            if (tn) {
                ProgressStart();
                // The financial period goes in as r and m, the calendar period as 16-bit rk and
                // mk.
                SqlSetCommand(@" SELECT mg.mg_przetworzenie(:r::int2,:m::int2,:rk::int2,:mk::int2,:_ksiegi::int2) "); 
                SqlAddParameter("r", arok_f);
                SqlAddParameter("m", amc_f);

                SqlAddParameterT<short>("rk", arok_kal);
                SqlAddParameterT<short>("mk", amc_kal);
                SqlAddParameter("_ksiegi", ksiegia);

                SqlOpenDml();
                ProgressStop();

                // Takes the next sequence id and the next ndowo as the highest existing number
                // plus one: existing 4 and 7 give 8, none gives 1. Numbering restarts each year
                // when numrm is 'R' and each month when 'M'; any other numrm joins no rows, so
                // ndowo is 1.
                s1_ksdow = @"
            select nextval('ks_velsavik_id_seq') as id_ks_velsavik, max(coalesce(ndowo,0))+1  AS ndowo , sd.koszty as koszty, sd.id_ks_oddzial as id_ks_oddzial
            from (
                   select koszty,numrm,id_ks_oddzial
                   from sl_sd
                   where rok=:a_rok and id=:_id_sl_sd
                 ) sd
            left join ks_velsavik ks on ks.id_sl_sd=:_id_sl_sd  AND CASE WHEN sd.numrm = 'R' THEN ks.rok = :a_rok
            		                                              WHEN sd.numrm = 'M' THEN ks.rok = :a_rok AND ks.mc = :a_mc
                                                               END
            GROUP BY sd.koszty, sd.id_ks_oddzial
              	   ";   //      Id  Ndowo Koszty ID_ks_oddzial  byc mo_e NULL

                // Header rows get lporz 0 and status 1, and d_vat takes the same :d_dowodu value
                // as d_dowodu.
                s2_ksdow = @"
                     insert into ks_velsavik (ksiegi,  id,         rok,  mc,  rok_kal,  mc_kal,  id_ks_oddzial,  id_sl_sd,  ndowo, lporz,  nr_dowodu,  d_dowodu, d_vat,      d_sprzedazy,  opis,  koszty, status,  zlepr,  id_kontr_perso)
                                  Values(:_ksiegi, :id_ks_velsavik, :rok1, :mc1, :rok_kal1, :mc_kal1, :id_ks_oddzial, :id_sl_sd, :ndowo, 0,     :nr_dowodu, :d_dowodu,:d_dowodu, :d_sprzedazy, :opis, :koszty, 1     , :zlepr, :id_kontr_perso)
                             ";


                // A cid_projekt of 0 is stored as a null project; poza_bil is always false and
                // status 1.
                s2_dekret = @"
                              INSERT INTO ks_dekret (
                                                      id_ks_velsavik, rok, mc, rok_kal, mc_kal, id_ks_oddzial,
                                                      id_sl_sd,  ndowo,  lporz,
                                                      nr_dowodu, d_dowodu, d_vat, d_sprzedazy, opis,
                                                      opera, konto, kwota, poza_bil, status, ksiegi,
            								    zlepr,  id_kontr_perso, id_projekt
                                                    )
                                             VALUES (
                                                      :id_ks_velsavik, :rok1, :mc1, :rok_kal1, :mc_kal1, :id_ks_oddzial,
                                                      :id_sl_sd,  :ndowo, :lporz,
                                                      :nr_dowodu, :d_dowodu, :d_dowodu, :d_sprzedazy, :opis,
                                                      :opera, :konto, :kwota, FALSE, 1, :_ksiegi,
            								   :zlepr, :id_kontr_perso, case when :cid_projekt::bigint = 0 then null::bigint else :cid_projekt::bigint end
                                                    )
                             ";
            }
            }

            // selekcja stays true only while RunAlgor and Header run.
            selekcja = true;
            RunAlgor(raportShort,90);
            Header(raportShort, 91);
            selekcja = false;


             fl_del = false; licznik = 1;
             r_pln = 0m; r_wal = 0m;
             keyT = "Q";
             tt=SqlZerujT(tt);
             rr_wn=0m; rr_ma=0m; rr_wnpb=0m; rr_mapb=0m;
             ndowo=0;
             // aday is the length of the calendar month, so data becomes its last day; for a
             // leap-year February aday is 29.
             aday = DaysInMonth(arok_kal, amc_kal);

             data = Data(arok_kal,amc_kal,aday);

             TOrder = Tabl(29);
             TKumul = Tabl( 37,17,11,0);

             // Sorts the ts cursor with the order and totals tables built just above.
             SqlSorti(5,"ts",TOrder,TKumul);

             GridRefreshForm("Księgowość", "KR01");//tylko po sortowaniu


            if (tn)
            {
                 dtvil = DTVCount("DTVIDSD");
                 // Entries of DTVIDSD are read by position from 1 up to the count.
                 for(int loop=1; loop <= dtvil; loop++) 
                {
                    keyV = DTVReadKeyV("DTVIDSD",loop);
                    
                    IDSD = DTVTabl("DTVIDSD",keyV);  //indeks z pozycji d_t_v_

                    // Joins every sd/ndowo pair already stored for this sl_sd id in the financial
                    // period and ledger, skipping status 3, into one comma-separated string.
                    SqlSetCommand(@"select comma_concat(s.sd||'/'||d.ndowo order by s.sd,d.ndowo) from ks_velsavik d left join sl_sd s on s.id=d.id_sl_sd where d.rok=:r and d.mc=:m and d.ksiegi=:k and d.id_sl_sd=:sd::bigint and d.status<>3");
                    SqlAddParameter("r", arok_f);
                    SqlAddParameter("m", amc_f);
                    SqlAddParameter("k", ksiegia);
                    SqlAddParameterT<long>("sd", IDSD[1]);
                    SqlOpenQuery(26);
                    D = ( ((object[])(ReadSelect(26))) );
                    // Warns only when a row came back and the joined list is not empty.
                    if ( IsSelect && !IsEmpty(D[0]) ) ShowM(@"Nota księgowa jest niezgodna  na dokumentach " + ToString(D[0]),@"Komunikat", 0, 2);
                    //D0=komunikat
                }
                // The store is removed after the loop, so every entry is checked before it is
                // discarded.
                DTVRemove("DTVIDSD");
            }
        }
    }
}
