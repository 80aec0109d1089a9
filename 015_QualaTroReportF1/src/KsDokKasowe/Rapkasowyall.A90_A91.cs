/*
 * A90 opens the query that lists every cash report entry for one calendar month, and A91 prints
 * the report heading and column captions. The joined rows sit in a subselect, so the WHERE clause
 * and any extra selection can filter on its output columns such as rok_kal and mc_kal.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class Rapkasowyall : ReportBase
    {
        public void A90()
        {
     
            // sort joins pozrap, pozyc and 0, each plus 10000; pozrap 3 and pozyc 12 give
            // "100031001210000", so text order follows number order while each value stays from 0
            // to 89999. An entry with no matching sl_sd row gets 0 in both kwota_wn and kwota_ma.
            s20 = @"
                select * from(
            	     select
            		poz.pozrap::varchar,
                      poz.pozyc::varchar,
                      0::varchar as lporz,
                      to_char(poz.d_dowodu,'dd.mm.yyyy'::text),
            		coalesce(sd.sd,'') as sd,
                      poz.ndowo,
                      poz.nr_dowodu,
                      litery_duze(case when kope.kp='K' then kontr.skrot
            			when kope.kp='P' or kope.kp='Z' then pe.nazwisko else '' end) as skrot,
                      litery_duze(poz.opis),0::varchar,
                      case when sd.sd like 'KP%' then poz.kwota else 0 end as kwota_wn,
                      case when sd.sd not like 'KP%' then poz.kwota else 0 end as kwota_ma,
                      (select count(1) from ks_dekret where ks_dekret.id_ks_kasa_poz=poz.id)::varchar as il_lp,
                      (poz.pozrap+10000)::varchar||(poz.pozyc+10000)::varchar||(0+10000)::varchar as sort,
                       ks_kasa.rok_kal,
            		 ks_kasa.mc_kal,
                 	 sl_kasa.kods,
                 	 poz.d_dowodu,
            		 ks_kasa.nr_rap
            		from ks_kasa
             		 left join sl_kasa  on sl_kasa.id=ks_kasa.id_sl_kasa
                       join ks_kasa_poz poz on ks_kasa.id=poz.id_ks_kasa
                       left join sl_sd sd on poz.id_sl_sd=sd.id
                       left join kontr_perso kope on poz.id_kontr_perso=kope.id
                       left join kontr kontr on kope.id_kontr=kontr.id
            	      left join ka_perso pe on kope.id_perso=pe.id
            	 ) n
             ";
            s2 = "WHERE rok_kal=:rok_kal and mc_kal=:mc_kal ";
            s3 = @" order by d_dowodu, kods, sort";

            // A non-empty WarSelekt is placed right after WHERE and joined with AND, giving "WHERE
            // cond AND rok_kal=...".
            if (WarSelekt != "")
                s2 = Replace(s2, "WHERE",
                "WHERE " + WarSelekt + " AND ");

            SqlSetCommand(s20
                + s2
                + s3);
            // The parameter names must match :rok_kal and :mc_kal in s2.
            SqlAddParameter("rok_kal", rokKala);
            SqlAddParameter("mc_kal", mcKala);
            SqlOpenQuery();
        }

        public void A91()
        {
            // These flags and titles are set before NAGLOWEK0 runs.
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Raporty kasowe zbiorcze";
            raport_selekcja = true;
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0");
            // p07 carries pocz_rap in its first column and the two carried sums tr[0] and tr[1] in
            // its last two.
            DruP("p07", pocz_rap, "", "", "", "", "", "", "", "",
                tr[0], tr[1]);
            DruP("p01", "Lp", "Kasa", "Data", "Dowód", "", " Nr dokumentu",
                "Kto-nazwa, nazwisko", "Opis", "", "Przychód", "Rozchód");

        }
    }
}
