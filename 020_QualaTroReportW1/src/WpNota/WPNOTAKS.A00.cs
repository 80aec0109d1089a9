using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.W1.WpNota
{
    public partial class WPNOTAKS : ReportBase
    {

        // Public Sub A00()
        public void A00()
        {
            // d_ksi = Data()
            d_ksi = Data();
            {
                if (IsEmpty(r_dekr))
                {
                    r_dekr = true;
                }
            }

            // FormatDruk "p01", r_dekr
            FormatDruk("p01", r_dekr);
            //  arok_kal = rokKala
            arok_kal = rokKala;
            //  amc_kal = mcKala
            amc_kal = mcKala;
            //  arok = roka: amc=mca
            arok = roka;
            amc = mca;
            //  Sql= " SELECT modulf1.rmkal_rm_m(:rok1::int2,:mc1::int2,'F1'::varchar,:_ksiegi::int2), " _
            //              & "modulf1.rmkal_rm_r(:rok1::int2,:mc1::int2,'F1'::varchar,:_ksiegi::int2)  "
            SqlSetCommand(" SELECT modulf1.rmkal_rm_m(:rok1::int2,:mc1::int2,'F1'::varchar,:_ksiegi::int2), " + "modulf1.rmkal_rm_r(:rok1::int2,:mc1::int2,'F1'::varchar,:_ksiegi::int2)  ");
            //  SqlAddParameter "rok1", arok_kal,: SqlAddParameter "mc1", amc_kal : SqlAddParameter "_ksiegi", ksiegi : SqlOpen 2
            SqlAddParameter("rok1", arok_kal);
            SqlAddParameter("mc1", amc_kal);
            SqlAddParameter("_ksiegi", ksiegi);
            SqlOpenQuery(2);
            //  TROK1 = ReadSelect(2)
            TROK1 = ReadSelect(2);
            // The calendar functions return the month first and the year second, so index 1 holds
            // the year and index 0 the month.
            arok_f = ToInt(TROK1[1]);
            amc_f = ToInt(TROK1[0]);

            // tn = False ' --- czy nota w tym okresie jest w innych księgowych
            tn = false;
            if (!IsEmpty(dekret))
            {
                // The lock applies when (arok_kal, |amc_kal|) is at or before (bloka_rok,
                // |bloka_mc|) and the lock account pattern matches '0'. Users matching bloka_user
                // are exempt. Row comparison orders by year first, so 2023/12 <= 2024/1 is true. A
                // null in firma turns the result into false, not null.
                SqlSetCommand(" (select coalesce((:a_rok_kal,abs(:a_mc_kal))<=(bloka_rok,abs(bloka_mc)),false) " + " and coalesce('0'~('^'||bloka_konto),false) " + " and  not current_user~coalesce(bloka_user,'') from firma  limit 1)");
                SqlAddParameter("a_rok_kal", arok_kal);
                SqlAddParameter("a_mc_kal", amc_kal);
                // SqlOpen 3
                SqlOpenQuery(3);
                // TN = ReadSelect(003)
                TN = ReadSelect(3);
                //  Sql= " select not public.rmkal_archiw_dop('W1'::text,:a_rok_kal::smallint,:a_mc_kal::smallint,:ksiegi:: smallint,current_user::character varying) "
                SqlSetCommand(" select not public.rmkal_archiw_dop('W1'::text,:a_rok_kal::smallint,:a_mc_kal::smallint,:ksiegi:: smallint,current_user::character varying) ");
                //      SqlAddParameter "a_rok_kal",arok_kal,:SqlAddParameter "a_mc_kal",amc_kal,:SqlOpen 3
                SqlAddParameter("a_rok_kal", arok_kal);
                SqlAddParameter("a_mc_kal", amc_kal);
                SqlOpenQuery(3);
                // TNmag = ReadSelect(003)
                TNmag = ReadSelect(3);
                //  Sql= " select not public.rmkal_archiw_dop('F1'::text,:a_rok_kal::smallint,:a_mc_kal::smallint,:ksiegi:: smallint,current_user::character varying) "
                SqlSetCommand(" select not public.rmkal_archiw_dop('F1'::text,:a_rok_kal::smallint,:a_mc_kal::smallint,:ksiegi:: smallint,current_user::character varying) ");
                //      SqlAddParameter "a_rok_kal",arok_kal,:SqlAddParameter "a_mc_kal",amc_kal,:SqlOpen 3
                SqlAddParameter("a_rok_kal", arok_kal);
                SqlAddParameter("a_mc_kal", amc_kal);
                SqlOpenQuery(3);
                TNksieg = ReadSelect(3);
                // Posting goes ahead only when all three checks agree: the F1 period is not
                // archived for this user, posting was requested, and the firma lock does not cover
                // this period. If any check fails, tn stays false and nothing is deleted or
                // inserted.
                tn = TNksieg[0] && ToBool(dekret) && !TN[0];
                // This warning appears only when posting was requested but refused. A report run
                // without posting shows no message.
                if (ToBool(dekret) && tn == false)
                {
                    ShowM("Księgowanie jest zablokowane", "Komunikat", 0, 2);
                }

                if (tn)
                {
                    //      SqlAddParameter "a_rok",arok,:SqlAddParameter "a_mc",amc ,: SqlAddParameter "_id_sl_sd", 0 :SqlOpen 13
                    SqlSetCommand("SELECT wyp.wp_delsd(:a_rok::int2,:a_mc::int2,:_id_sl_sd::int8)");
                    SqlAddParameter("a_rok", arok);
                    SqlAddParameter("a_mc", amc);
                    // An id of zero is passed to wp_delsd for this period. The insert texts below
                    // are only prepared here. They run only if this delete returned a row.
                    SqlAddParameter<int>("_id_sl_sd", 0);
                    SqlOpenQuery(13);
                    //  TSd = ReadSelect(13)
                    TSd = ReadSelect(13);
                    //  If  TSd=Null Then ShowM "Błąd na kasowaniu istniejącej noty - dopisanie do księgowości zostało anulowane" : Exit Sub
                    if (TSd == null)
                    {
                        // The method returns before the report runs. A failed delete therefore
                        // leaves no half-prepared posting and no report output.
                        ShowM("Błąd na kasowaniu istniejącej noty - dopisanie do księgowości zostało anulowane", "Komunikat", 0, 2);
                        return;
                    }
                    else
                    {
                        // The next document number is the highest ndowo already in the register
                        // plus 1, taken from the year for 'R' registers or from the year and month
                        // for 'M' registers. With no earlier documents, max over the left join is
                        // null and the result is 1.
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
              	   ";
                        // Status is fixed at 1 and lporz at 0 for the document header. The key
                        // comes from nextval in s1_ksdow, so s1_ksdow must run before this insert.
                        s2_ksdow = @"
                     insert into ks_velsavik (ksiegi,  id,         rok,  mc,  rok_kal,  mc_kal,  id_ks_oddzial,  id_sl_sd,  ndowo, lporz,  nr_dowodu,  d_dowodu,  d_sprzedazy,  opis,  koszty, status,  zlepr,  id_kontr_perso )
                                  Values(:ks, :id_ks_velsavik, :rok1, :mc1, :rok_kal1, :mc_kal1, :id_ks_oddzial, :id_sl_sd, :ndowo, 0,     :nr_dowodu, :d_dowodu, :d_sprzedazy, :opis, :koszty, 1     , :zlepr, :id_kontr_perso)
                             ";
                        // Every entry line reuses the header's id_ks_velsavik and ndowo and is always
                        // stored as on-balance (poza_bil FALSE).
                        s2_dekret = @"
                              INSERT INTO ks_dekret (
                                                      id_ks_velsavik, rok, mc, rok_kal, mc_kal, id_ks_oddzial,
                                                      id_sl_sd,  ndowo,  lporz,
                                                      nr_dowodu, d_dowodu, d_sprzedazy, opis,
                                                      opera, konto, kwota, poza_bil, status
                                                    )
                                             VALUES (
                                                      :id_ks_velsavik, :rok1, :mc1, :rok_kal1, :mc_kal1, :id_ks_oddzial,
                                                      :id_sl_sd,  :ndowo, :lporz,
                                                      :nr_dowodu, :d_dowodu, :d_sprzedazy, :opis,
                                                      :opera, :konto, :kwota, FALSE, 1
                                                    )
                             ";
                    }
                }
            }

            //  selekcja=True:RunAlgor raportShort,90:Header raportShort,91
            selekcja = true;
            // The report runs here whether or not posting was allowed, so the user still sees the
            // data when the period is locked.
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            //  fl_del = False
            fl_del = false;
            //  licznik = 1
            licznik = 1;
            //  r_pln = 0 :r_wal =0 : keyT = "Q"
            r_pln = decimal.Zero;
            r_wal = decimal.Zero;
            keyT = "Q";
            //  rr_wn =0 : rr_ma=0
            rr_wn = decimal.Zero;
            rr_ma = decimal.Zero;
            //  rr_wnpb =0 :rr_mapb=0
            rr_wnpb = decimal.Zero;
            rr_mapb = decimal.Zero;
            //  ndowo = 0
            ndowo = 0;
            //  aday = DaysInMonth(arok_kal,amc_kal)
            aday = DaysInMonth(arok_kal, amc_kal);
            //  data = Data(arok_kal,amc_kal,aday)
            data = Data(arok_kal, amc_kal, aday);
            //  tt = SqlZerujT(tt)
            tt = SqlZerujT(tt);
            //  TOrder = Tabl(29)
            TOrder = Tabl(29);
            //  TKumul = Tabl(46,31,5,0)
            TKumul = Tabl(46, 31, 5, 0);
            //  SqlSorti 5,"ts",TOrder,TKumul
            SqlSorti(5, "ts", TOrder, TKumul);
            //  GridRefreshForm "Księgowość","KR01"
            GridRefreshForm("Księgowość", "KR01");
            //  If IsTrue(tn) Then
            if (tn)
            {
                //      Sql= "select comma_concat(s.sd||'/'||d.ndowo order by s.sd,d.ndowo)" & _
                //      " from ks_velsavik d left join sl_sd s on s.id=d.id_sl_sd " _
                //      & "where d.rok=:r and d.mc=:m and d.ksiegi=:k " _
                //      & " and s.sd in (select distinct dek.sd " _
                //      & " from dekre dek " _
                //      & " where dek.modul='W' and dek.sd is not null) " _
                //      & " and d.status<>3"
                SqlSetCommand("select comma_concat(s.sd||'/'||d.ndowo order by s.sd,d.ndowo) from ks_velsavik d left join sl_sd s on s.id=d.id_sl_sd where d.rok=:r and d.mc=:m and d.ksiegi=:k and s.sd in (select distinct dek.sd  from dekre dek  where dek.modul='W' and dek.sd is not null) and d.status<>3");
                //      SqlAddParameter "r",arok_f,:SqlAddParameter "m",amc_f,:SqlAddParameter "k",ksiegia
                SqlAddParameter("r", arok_f);
                SqlAddParameter("m", amc_f);
                // ksiegia is used here while the calendar queries use ksiegi. The two must name
                // the same books for the check to match the posted period.
                SqlAddParameter("k", ksiegia);
                //      SqlOpen 26
                SqlOpenQuery(26);
                //      D = ReadSelect(26)
                D = ReadSelect(26);
                //      If IsSelect Then If Not(IsEmpty(D(0))) Then modags.ShowM "Nota księgowa jest niezgodna na dokumentach " & CStr(D(0)),"Komunikat"
                if (base.IsSelect)
                {
                    // comma_concat yields an empty value when nothing matches, so the warning
                    // appears only when at least one such document exists.
                    if (!IsEmpty(D[0]))
                    {
                        ShowM("Nota księgowa jest niezgodna na dokumentach " + ToString(D[0]), "Komunikat", 0, 2);
                    }
                }
            }
        }

    }

}
