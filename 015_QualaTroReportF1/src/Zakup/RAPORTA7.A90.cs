/*
 * Builds and opens a query that lists purchase invoice rows from ks_faz, each joined to its
 * counterparty, register and spzap record. The query text is assembled from three parts: the
 * joined select (s1), a filter (s2) and an ordering (s3). The filter keeps rows whose (rok_kal,
 * mc_kal, ksiegi) falls in the requested range, can drop cancelled rows, and can take an extra
 * WarSelekt condition; range bounds are bound as named parameters.
 */
namespace QualaTro.Report.F1.Zakup
{
    using Algor;

    public partial class RAPORTA7 : ReportBase
    {
        public void A90()
        {
            // The join sits in subquery x so the outer WHERE and ORDER BY can use its aliases,
            // such as the coalesced anul. nip and nazwa1 come from the person for zlepr Z or P,
            // from the contractor for K, and are null for any other value.
            s1 = @"SELECT * from (
            	SELECT
            	    rpad(coalesce(rej.rejestr,''),4,' ') as rejestr,
            	    poz.ndowo as ndowo,
            	    poz.lp_fak,
            	    poz.zlepr as KP,
            	    case when poz.zlepr='Z' then coalesce(prac.nip,'')
            	         when poz.zlepr='P'then  coalesce(prac.nip,'')
            	        when poz.zlepr='K'then coalesce(kontr.nip,' ')
            	    end											as nip,
            	    case when poz.zlepr='Z' then coalesce(prac.imie,'')||' '||coalesce(prac.nazwisko,'')
            	         when poz.zlepr='P'then  coalesce(prac.imie,'')||' '||coalesce(prac.nazwisko,'')
            	        when poz.zlepr='K'then coalesce(kontr.nazwa1,' ')
            	    end											as nazwa1,
            	    poz.korekta::character varying as korektaa,
            	    spo.spzap,
            	    poz.nr_dowodu,
            	    /*to_char(poz.d_dowodu,'dd.mm.yyyy'::text),
            	    to_char(poz.term_p,'dd.mm.yyyy'::text),*/
            	    poz.d_dowodu,
            	    poz.term_p,
            	    poz.k_netto,
            	    poz.k_vat,
            	    poz.kwota,
            	    poz.d_vat,
            	    poz.d_ksieg,
            	    poz.id_mg_spzap,
            	    poz.korekta,
            	    poz.id_ks_rejestry,
            	    poz.ndowo as ndowoa,
            	    coalesce(poz.anul,false) as anul,
            	    poz.rok_kal,
            	    poz.rok_fak,
            	    poz.mc_kal,
            	    poz.d_dowodu as d_dowodua,
            	    poz.term_p as term_pa,
            	    poz.d_wplywu,
            	    kontr.kat_priorytet,
            	    kontr.skrot as skrot,
            	    kontr.nr_kontr as nr_kontr,
                    poz.ksiegi,
                    poz.opis

            	from ks_faz poz
            	left join kontr_perso  kope on poz.id_kontr_perso=kope.id
            	left join kontr on kope.id_kontr=kontr.id
            	left join ka_perso prac on kope.id_perso=prac.id
            	left join ks_rejestry rej on rej.id=poz.id_ks_rejestry
            	left join mg_spzap spo on spo.id=poz.id_mg_spzap) x
            	";

            // Row-value BETWEEN compares lexicographically: with bounds (2023,11,…) and
            // (2024,2,…), a 2023-12 row passes whatever its ksiegi.
            if (!banulow)
                s2 = @" WHERE (x.rok_kal,x.mc_kal,x.ksiegi) BETWEEN (:a_rok,:a_mc,:ksiegia) AND (:b_rok,:b_mc,:ksiegib) and x.anul=false ";
            else
                s2 = @" WHERE (x.rok_kal,x.mc_kal,x.ksiegi) BETWEEN (:a_rok,:a_mc,:ksiegia) AND (:b_rok,:b_mc,:ksiegib) ";

            s3 = @"order by rok_fak,rejestr,lp_fak ";
            // Replace inserts the WarSelekt condition right after WHERE, joined to the existing
            // filter with AND.
            if (WarSelekt != "")
                s2 = Replace(s2, "WHERE", " WHERE " + WarSelekt + " AND ");

            h1 = s1 + s2 + s3;
            SqlSetCommand(h1);
            // The six values fill the :a_rok … :ksiegib placeholders in s2.
            SqlAddParameter("a_rok", rokKala);
            SqlAddParameter("a_mc", mcKala);
            SqlAddParameter("b_rok", rokKalb);
            SqlAddParameter("b_mc", mcKalb);
            SqlAddParameter("ksiegia", ksiegia);
            SqlAddParameter("ksiegib", ksiegib);
            SqlOpenQuery();
        }
    }
}
