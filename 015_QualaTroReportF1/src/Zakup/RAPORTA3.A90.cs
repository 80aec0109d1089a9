/*
 * Builds and runs a query that lists rows of ks_faz, joined to contractor, person, payment-method
 * and currency tables, within a year, month and ksiegi range. The SQL text is assembled in the
 * shared fields s1, s2 and s3, joined into h1, and set as the command. Parameters are added only
 * after that, and the query is opened last. The banulow flag and the WarSelekt text change only
 * the filter.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.Zakup
{
    public partial class RAPORTA3 : ReportBase
    {
        public void A90()
        {
            // The CASE columns take the name, NIP and short name from ka_perso when zlepr is Z or
            // P and from kontr when it is K. Any other zlepr yields null. Wrapping everything in
            // subquery x lets the outer filter use aliases such as x.anul, where a null anul
            // already counts as false.
            s1 = @"SELECT * from (
            		SELECT
            			poz.lp_fak,
            			to_char(poz.d_wplywu,'dd.mm.yyyy'::text),
            			poz.id_kontr_perso::varchar,
            			poz.nr_dowodu,
            			to_char(poz.d_dowodu,'dd.mm.yyyy'::text),
            			poz.id_mg_spzap,
            			to_char(poz.term_p,'dd.mm.yyyy'::text),
            			poz.k_netto,
            			poz.k_vat,
            			poz.kwota,
            			case when poz.zlepr='Z' then coalesce(prac.imie,'')
            			     when poz.zlepr='P'then  coalesce(prac.imie,'')
            			     when poz.zlepr='K'then coalesce(kontr.nazwa1,' ')
            			end											as nazwa1,
            			case when poz.zlepr='Z' then coalesce(prac.nazwisko,'')
            			     when poz.zlepr='P'then  coalesce(prac.nazwisko,'')
            			     when poz.zlepr='K'then coalesce(kontr.nazwa2,' ')
            			end											as nazwa2,
            			nazwa3 as nazwa3,
            			kod as kod,
            			coalesce(miejsce,poczta) as miejsce,
            			ulica,
            			nr_kontr as nr,
            			case when poz.zlepr='Z' then coalesce(prac.nip,'')
            			     when poz.zlepr='P'then  coalesce(prac.nip,'')
            			     when poz.zlepr='K'then coalesce(kontr.nip,' ')
            			end											as nip,
            			case when poz.zlepr='Z' then coalesce(prac.imie,'')||' '||coalesce(prac.nazwisko,'')
            			     when poz.zlepr='P'then  coalesce(prac.imie,'')||' '||coalesce(prac.nazwisko,'')
            			     when poz.zlepr='K'then coalesce(kontr.skrot,' ')
            			end											as skrot,
            			spo.spzap as spzap,
            			kope.kp as kp,
            			poz.d_vat as d_vat,
            			poz.d_ksieg	as d_ksieg,
            			poz.korekta as korekta,
            			coalesce(poz.anul,false) as anul,
            			poz.rok_kal,
            			poz.mc_kal,
            			poz.rok_fak,
            			poz.d_dowodu,
            			poz.d_wplywu,
            			poz.term_p,
            			kontr.kat_priorytet,
            			poz.id_ks_umowy,
            			poz.id_sl_kom_org,
            			poz.status_potw,
            			poz.osoba_potw,
                        poz.ksiegi,
                        poz.opis,
            			coalesce(poz.kwotaw,0),
            			coalesce(poz.k_vatw,0),
            			coalesce(poz.kwotaw,0)+coalesce(poz.k_vatw,0),
            			symbw
            	from ks_faz poz
            	left join kontr_perso  kope on poz.id_kontr_perso=kope.id
            	left join kontr kontr on kope.id_kontr=kontr.id
            	left join ka_perso prac on kope.id_perso=prac.id
            	left join mg_spzap spo on spo.id=poz.id_mg_spzap
            	left join ks_waluta wal on poz.id_ks_waluta=wal.id
            	) x
            	";

            // Row values compare left to right, so with a range from (1, 11, a) to (2, 2, b) the
            // row (1, 12, c) matches whatever c is. The ksiegi value decides only on the two
            // boundary months.
            if (banulow == true)
            { s2 = " WHERE (x.rok_kal,x.mc_kal,x.ksiegi) BETWEEN (:a_rok,:a_mc,:ksiegia) AND (:b_rok,:b_mc,:ksiegib) and x.anul=false "; }
            else
            { s2 = " WHERE (x.rok_kal,x.mc_kal,x.ksiegi) BETWEEN (:a_rok,:a_mc,:ksiegia) AND (:b_rok,:b_mc,:ksiegib) "; }
            s3 = "order by x.rok_fak, x.lp_fak ";
            if (WarSelekt != "")
            {
                // The extra condition goes right after WHERE and is joined with AND, so a row must
                // meet both it and the range. It can refer only to columns of x.
                s2 = s2.Replace("WHERE", " WHERE " + WarSelekt + " AND ");
            }

            // s2 ends with a space before s3's order by, so the parts join without running words
            // together.
            h1 = s1 + s2 + s3;
            SqlSetCommand(h1);

            // These six names match the :a_rok to :ksiegib placeholders in s2.
            SqlAddParameter("a_rok", rokKala);
            SqlAddParameter("a_mc", mcKala);
            SqlAddParameter("b_rok", rokKalb);
            SqlAddParameter("b_mc", mcKalb);
            SqlAddParameter("ksiegia", ksiegia);
            SqlAddParameter("ksiegib", ksiegib);

            base.SqlOpenQuery(0, null);

        }
    }
}
