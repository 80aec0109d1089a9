/*
 * Builds and opens the attendance query for the report: a PostgreSQL union of recorded entry and
 * exit rows from kadry.rcp_bz with schedule days from ka_harmbza that have no recorded row,
 * narrowed by the selection text and by the option checkboxes. The option flags are joined into
 * one OR chain that replaces the 1=1 placeholder, and the selection text replaces 0=0. godz_next
 * is derived from il_dni, and all parameters are bound before SqlOpenQuery runs the command.
 */
using System;
using Microsoft.CSharp;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrRcpBz
{
    public partial class RCPBZA : ReportBase
    {
        public void A90()
        {

            // The select-list position matters: column 13 is kod_harm, 14 zmiana, 17 kc_opis and
            // 18 gnadl, which are the t indexes A01 tests. gnadl takes the first of min_do or
            // min_od below -59 and negates it, so min_do=-75 gives 75 and -30 gives 0. The second
            // union branch keeps only days from dz_start to dz_end with no recorded row for that
            // contract and date, and only when the day's code is 1 to 39, 51, 52, 53 or 91, or
            // kop1 is set. Its minutes and gnadl are 0 and its statuses are '0'.
            this.s1 = @"
            select id_ka_umowy, kategoria, dzial, nazwisko_imie, coalesce(karta,'')||'   '||grupa_st,
                   nr_prac, is_umowa, rcp_od, rcp_do, status_od, status_do,
                   min_od+min_do as min_sp, min_57, coalesce(kod_harm,''), coalesce(zmiana,''), harm, kop1, kc_opis, gnadl
            from (
                   select  id_ka_umowy, kategoria, dzial,nazwisko, nazwisko||'  '||imie as nazwisko_imie, karta, nr_prac, is_umowa,
                           to_char(data_od,'MM-DD')::text||'  '||coalesce(to_char(czas_od,'HH24:MI'),'') as rcp_od,
                           to_char(data_do,'MM-DD')::text||'  '||coalesce(to_char(czas_do,'HH24:MI'),'') as rcp_do,
                           coalesce(status_od,'0') as status_od, coalesce(status_do,'0') as status_do,
                           case when min_od>0 then min_od else 0 end as min_od,
                           case when min_do>0 then min_do else 0 end as min_do,
                           coalesce(min_57,0) as min_57,
                           kod_harm, coalesce(zmiana,'0') as zmiana, start_godz||':'||praca_godz as harm, coalesce(kop1,'') as kop1, kc_opis, coalesce(grupa_st,'') as grupa_st,
                           case when min_do<-59 then -min_do
                                when min_od<-59 then -min_od
                                else 0::int
                           end as gnadl
                   from kadry.rcp_bz( :data_start::date, :godz_next, :WarSelekt )
                        x( id_ka_umowy bigint, karta character varying, rodzaj_harm character varying, nrkal smallint, grupa_st character varying,
                           dzial character varying, nr_prac character varying, nazwisko character varying, imie character varying, pesel character varying, nip character varying,
                           is_umowa text, kategoria text, kop1 text, kop2 text, zmiana text, start_godz text, start_min text, praca_godz text, praca_min text,  kod_harm text, kc_opis text,
                           data_od date, czas_od time, status_od character varying, opis_od character varying, nr_czytnika_od character varying,
                           data_do date, czas_do time, status_do character varying, opis_do character varying, nr_czytnika_do character varying,
                           dt_od timestamp,dt_do timestamp, min_od integer, min_do integer, min_57 integer, opcja character varying )
                   union  all
                   select  id_ka_umowy, kategoria, dzial,nazwisko, nazwisko||'  '||imie as nazwisko_imie, u.nr_rcp as karta, nr_prac, is_umowa,
                           lpad(mc::text,2,'0')||'-'||dzien::text as rcp_od,  lpad(mc::text,2,'0')||'-'||dzien::text as rcp_do,
                           '0'::character varying as status_od, '0'::character varying as status_do,
                           0::integer as min_od, 0::integer as min_do,0::integer as min_57,
                           kod::text as kod_harm, zmiana, start_godz||':'||praca_godz as harm,coalesce(kop1,'') as kop1, kop2::text as kc_opis,coalesce(u.grupa_st,'') as grupa_st,
                           0::integer as gnadl
                   from ( select bz.id_ka_umowy, bz.rok,bz.mc,g_dzien as dzien, case when dnium[g_dzien] then 'T' else 'N' end as is_umowa,
                                 ( select kategoria from ka_angaze a  where a.id_ka_umowy=bz.id_ka_umowy and a.d_angazu<=(bz.rok::text||'-'||bz.mc::text||'-'||g_dzien::text)::date order by a.d_angazu desc limit 1 ) as kategoria,
                                 kop1[g_dzien] as kop1, kide[g_dzien] as kide, hh.zmiana::text,hh.start_godz::text,hh.start_min::text,hh.praca_godz::text,hh.praca_min::text,kod[g_dzien] as kod,
                                ( select kuop2 from ka_kcslow where kuide=kide[g_dzien] limit 1 ) as kop2
                          from ( select id_ka_umowy,rok,mc,array[pdz1,pdz2,pdz3,pdz4,pdz5,pdz6,pdz7,pdz8,pdz9,pdz10,pdz11,pdz12,pdz13,pdz14,pdz15,pdz16,pdz17,pdz18,pdz19,pdz20,pdz21,pdz22,pdz23,pdz24,pdz25,pdz26,pdz27,pdz28,pdz29,pdz30,pdz31] as kod, kop1, kide, dnium
                                 from ka_harmbza bz
                                 where bz.rok=:rok_startowy and bz.mc=:mc_startowy
                                ) bz
                          left join generate_series(:dz_start,:dz_end) as g_dzien on true
                          left join ( select distinct id_ka_umowy, data_od
                                      from kadry.rcp_bz( :data_start::date, :godz_next, :WarSelekt  )
                                            x( id_ka_umowy bigint, karta character varying, rodzaj_harm character varying, nrkal smallint, grupa_st character varying,
                                               dzial character varying, nr_prac character varying, nazwisko character varying, imie character varying, pesel character varying, nip character varying,
                                               is_umowa text, kategoria text, kop1 text, kop2 text, zmiana text, start_godz text, start_min text, praca_godz text, praca_min text,  kod_harm text, kc_opis text,
                                               data_od date, czas_od time, status_od character varying, opis_od character varying, nr_czytnika_od character varying,
                                               data_do date, czas_do time, status_do character varying, opis_do character varying, nr_czytnika_do character varying,
                                               dt_od timestamp,dt_do timestamp, min_od integer, min_do integer, min_57 integer, opcja character varying )
                                   ) rcp on   rcp.id_ka_umowy=bz.id_ka_umowy and rcp.data_od= (bz.rok::text||'-'||bz.mc::text||'-'||g_dzien::text)::date
                          left join ka_harmsla as hh on hh.rok=bz.rok and hh.kodskl=kod[g_dzien] and (hh.status is null or hh.status=false)
                          where  rcp.id_ka_umowy is null and ( (kod[g_dzien]>0 and kod[g_dzien]<40) or kod[g_dzien]=51 or kod[g_dzien]=52 or kod[g_dzien]=53 or kod[g_dzien]=91 or kop1[g_dzien]<>'' )
                        ) yy
                   left join ka_umowy u on u.id=yy.id_ka_umowy
                   left join ka_perso p on p.id=u.id_ka_perso
                 ) x
            WHERE (0=0) and (1=1)
            ORDER BY kategoria desc, dzial, nazwisko_imie, id_ka_umowy, rcp_od
            	";


            // Starting from "false" lets each flag simply append " or (...)". With only wh_zm_23
            // set, w becomes "false or ( zmiana='2' or zmiana='3' )".
            this.w = "false";

            // Unlike wh_b_nieob, this needs status_od='0', meaning an absence code with no entry
            // status.
            if(this.wh_nieob)
                this.w = this.w + " or ( kop1<>'' and status_od='0' ) ";

            if(this.wh_wolne)
                this.w = this.w + " or ( kod_harm='51' or kod_harm='52' or kod_harm='53' or kod_harm='91' ) ";

            if (this.wh_zm_23)
                this.w = this.w + " or ( zmiana='2' or zmiana='3' ) ";

            if (this.wh_gnadl)
                    this.w = this.w + " or ( gnadl>0 ) ";

            if (this.wh_spozn)
                this.w = this.w + " or ( min_od >0 or min_do>0 ) ";

            if (this.wh_deleg)
                this.w = this.w + " or (  min_57 >0 and (status_od='5' or status_do='5')  ) ";

            if (this.wh_prywat)
                this.w = this.w + " or (  min_57 >0 and (status_od='7' or status_do='7')  ) ";

            // status_od is tested for '2' and status_do for '3'.
            if (this.wh_praca)
                this.w = this.w + " or ( status_od='2' or status_do='3' ) ";


            if (this.wh_b_nieob)
                this.w = this.w + " or (  kop1<>'' and status_od<>'0'  ) ";

            if (this.wh_b_wolne)
                this.w = this.w + " or ( (kod_harm='51' or kod_harm='52' or kod_harm='53') and (kop1<>'' or status_od<>'0' or status_do<>'0') ) ";

            if (this.wh_b_we_wy)
                this.w = this.w + " or ( status_od <>'0' and ((status_od='' and status_do<>'') or  (status_od<>'' and status_do='')) ) ";

            if (this.wh_b_harm)
                this.w = this.w + " or ( zmiana='0' and ( status_od<>'0' or status_do<>'0') ) ";

            // The five listed employee numbers are left out of this check. The rest must have no
            // absence code in kop1 and status_od='0'.
            if (this.wh_b_rcpnb)
                this.w = this.w + @" or ( ( nr_prac<>'0114' and nr_prac<>'0047' and nr_prac<>'0073' and nr_prac<>'0198' and nr_prac<>'1216' ) and (kop1='' and status_od='0') and ( kod_harm<'40' or kod_harm~'^(7|8)'  ) ) ";

            // When kod_harm is all digits it is compared as a number, so '100' counts as over 40;
            // a text comparison would put '100' below '40'. The second OR term also catches status
            // '2' with kop1 'U-W'.
            if (this.wh_b_rcpur)
                this.w = this.w + @" or ( ( status_od='2' ) and (case when kod_harm~'^[0-9]+$' then kod_harm::numeric>40 else kod_harm>'40' end) ) or ( ( status_od='2' ) and (kop1='U-W') )  ";

            // If no flag was set, 1=1 stays in place and no rows are removed by this filter.
            if (this.w != "false")
                this.s1 = this.s1.Replace("1=1", this.w);

            // An empty selection becomes " true " only for the :WarSelekt parameter passed to
            // kadry.rcp_bz; the outer 0=0 is then kept. A filled selection goes to the function
            // unchanged, while its copy in the outer WHERE has y[2] renamed to the kategoria
            // column.
            if (this.WarSelekt == "")
                this.WarSelekt = " true ";
            else
                this.s1 = this.s1.Replace("0=0", this.WarSelekt.Replace("y[2]", "kategoria"));

            // For il_dni of 3 this gives 72 hours; for 0 or 1 it gives 24.
            this.godz_next = (this.il_dni > 1) ? 24 * this.il_dni : 24;
            // The command text must be final here, since all placeholder replacements were done on
            // s1 above.
            SqlSetCommand(this.s1);
            // data_start and godz_next are used twice, by both kadry.rcp_bz calls in the query.
            SqlAddParameterT<DateTime>("data_start", this.data_start);
            SqlAddParameterT<int>("godz_next", godz_next);
            SqlAddParameterT<string>("WarSelekt", this.WarSelekt);
            // rok_startowy and mc_startowy choose the ka_harmbza month. dz_start and dz_end give
            // the day range for generate_series.
            SqlAddParameter("rok_startowy", this.rok_startowy);
            SqlAddParameter("mc_startowy", this.mc_startowy);
            SqlAddParameter("dz_start", this.dz_start);
            SqlAddParameter("dz_end", this.dz_end);

            SqlOpenQuery();
        }

	}

}
