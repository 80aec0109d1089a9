/*
 * Builds a monthly ledger summary per kb and sd code in two queries. The first reads the company
 * header row, including a place-and-date line for the date from Data(). The second totals
 * ks_dekret entries into amounts for earlier months and for the chosen month, and leaves the
 * result open for reading.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDzienniki
{
    public partial class DZIENDOWOD : ReportBase
    {
        public void A90()
        {
            d = Data();
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc::text || ', dn. '::text||to_char(:d::timestamp, 'dd.mm.yyyy r.'::text) FROM iksys.v_firma ");
            SqlAddParameter("d", d);
            SqlOpenQuery();
            // TFirma keeps the header fields as an object array, in the order of the SELECT list,
            // with the formatted place-and-date text last.
            TFirma = (object[])ReadSelect();
            // Opera 1 and 3 add to or subtract from the Wn side, and 2 and 4 do the same for Ma.
            // Months before mca go to p_ and month mca goes to m_, with r_ as their sum. For
            // example, with mca=3, opera=1 kwota 100 and opera=3 kwota 30 in month 3 give m_wn=70.
            // The status comes from the first linked document that has one; earlier months count
            // as 3. blad is 'N' only when status is 3 and both pairs balance.
            String wSel = @"
            select kb, sd, ile_rek, kbsd_opis, status, blad, p_wn, p_ma, m_wn, m_ma, r_wn, r_ma
            from (
                  select rpad(coalesce(s.kb,''),3) as kb, rpad(coalesce(s.sd,''),4) as sd, ile_rek,coalesce(sb.opis,sk.opis,sd.opis,'') as kbsd_opis,s.status,
                         case when s.status=3 and coalesce(p_wn,0.00)=coalesce(p_ma,0.00) and coalesce(m_wn,0.00)=coalesce(m_ma,0.00) then 'N' else 'T' end as blad,
                         coalesce(p_wn,0.00) as p_wn, coalesce(p_ma,0.00) as p_ma,
                         coalesce(m_wn,0.00) as m_wn, coalesce(m_ma,0.00) as m_ma,
                         coalesce(p_wn,0.00)+coalesce(m_wn,0.00) as r_wn, coalesce(p_ma,0.00) +coalesce(m_ma,0.00) as r_ma
                  from (
                         select distinct on (kb,sd.sd) kb,sd.sd,
                                max(s.id_sl_sd) as id_sl_sd,
                                max(s.id_ks_bank) as id_ks_bank,
                                max(s.id_ks_kasa) as id_ks_kasa,
                                min(case when s.mc =:mca then coalesce(velsavik.status,faz.status,kasa.status,bank.status,mg.status) else 3 end) as status,
                                sum(case when s.mc =:mca then 1 else 0 end) as ile_rek,
                                sum(case when s.mc< :mca and opera=1 then  s.kwota  when s.mc< :mca and opera=3 then -s.kwota end) as p_wn,
                                sum(case when s.mc< :mca and opera=2 then  s.kwota  when s.mc< :mca and opera=4 then -s.kwota end) as p_ma,
                                sum(case when s.mc =:mca and opera=1 then  s.kwota  when s.mc =:mca and opera=3 then -s.kwota end) as m_wn,
                                sum(case when s.mc =:mca and opera=2 then  s.kwota  when s.mc =:mca and opera=4 then -s.kwota end) as m_ma
                         from ks_dekret s
	                   left join sl_sd sd on sd.id=s.id_sl_sd
            		   left join ks_bank b on b.id=s.id_ks_bank
            		   left join sl_bank sb on sb.id=b.id_sl_bank
            		   left join ks_kasa k on k.id=s.id_ks_kasa
            		   left join sl_kasa sk on sk.id=k.id_sl_kasa
            		   left join ks_velsavik velsavik on velsavik.id=s.id_ks_velsavik
            		   left join ks_kasa_poz kasa on  kasa.id=s.id_ks_kasa_poz
            		   left join ks_bank_poz bank on bank.id=s.id_ks_bank_poz
            		   left join ks_faz faz on faz.id=s.id_ks_faz
            		   left join mg_sprzedaz mg on mg.id=s.id_mg_sprzedaz
                         WHERE s.rok=:roka and s.ksiegi=:ksiegia and s.mc>=0 and s.mc<=:mca and sd.sd<>'BO' and (poza_bil=false /*or poza_bil=:poza_bil*/)
                         group by kb,sd.sd
                       ) s
                  left join sl_sd sd on sd.id=s.id_sl_sd
                  left join ks_bank b on b.id=s.id_ks_bank
                  left join sl_bank sb on sb.id=b.id_sl_bank
                  left join ks_kasa k on k.id=s.id_ks_kasa
                  left join sl_kasa sk on sk.id=k.id_sl_kasa
                ) s
            order by kb,sd
                 ";
            // The filter goes in at the inner WHERE, where the sl_sd alias is sd, so s.sd is
            // renamed to sd.sd. It is joined with AND before the existing conditions.
            if (WarSelekt != "")
                wSel = Replace(wSel, "WHERE", "WHERE " + Replace(WarSelekt, "s.sd", "sd.sd") + " AND ");
            SqlSetCommand(wSel);
            // roka, ksiegia and mca limit the query to one year, one ksiegi value and months 0
            // through mca.
            SqlAddParameter("roka", roka);
            SqlAddParameter("ksiegia", ksiegia);
            SqlAddParameter("mca", mca);
            SqlAddParameter("poza_bil", druk_poza_bil);
            SqlOpenQuery();
        }
    }
}
