/*
 * Builds and runs one SQL query that lists non-cancelled ks_faz_poz rows with their ks_faz header,
 * the contractor or person, the register and spzap, over a (year, month, ksiegi) range. An
 * optional WarSelekt condition is spliced in, the six range bounds are bound as parameters, and
 * then the query is opened.
 */
using System.Linq;

namespace QualaTro.Report.F1.Zakup
{
    public partial class RAPORTA18 : QualaTro.Algor.ReportBase
    {
        public void A90()
        {
            // Columns nip and nazwa1 follow zlepr: 'Z' and 'P' take ka_perso NIP and first and
            // last name, 'K' takes the kontr fields, and any other value gives NULL. BETWEEN on
            // row values compares in order, so with bounds (Y,11,a) and (Y+1,2,b) a month-12 row
            // of year Y matches whatever its ksiegi.
            s1 = @"
            	SELECT
            		rpad(coalesce(rej.rejestr,''),4,' ') as rejestr,
            		f.lp_fak,
            		f.zlepr as KP,
            		case when f.zlepr='Z' then coalesce(prac.nip,'')
            			when f.zlepr='P'then  coalesce(prac.nip,'')
            			when f.zlepr='K'then coalesce(kontr.nip,' ')
            		end							as nip,
            			case when f.zlepr='Z' then coalesce(prac.imie,'')||' '||coalesce(prac.nazwisko,'')
            			when f.zlepr='P'then  coalesce(prac.imie,'')||' '||coalesce(prac.nazwisko,'')
            			when f.zlepr='K'then coalesce(kontr.nazwa1,' ')
            		end							as nazwa1,
            		f.korekta as korekta,
            		f.nr_dowodu,
            		spo.spzap,
            		f.d_dowodu,
            		f.k_netto,
            		f.k_vat,
            		f.kwota,
            		poz.sub1,
            		poz.sub2,
            		poz.sub3,
            		poz.sub4,
            		poz.sub5,
            		poz.sub6,
            		poz.sub7,
            		poz.sub8,
            		coalesce(poz.kwota,0) as kwota,
            		f.wariant
            	from ks_faz_poz poz
                left join ks_faz f on f.id=poz.id_ks_faz
            	left join kontr_perso  kope on f.id_kontr_perso=kope.id
            	left join kontr on kope.id_kontr=kontr.id
            	left join ka_perso prac on kope.id_perso=prac.id
            	left join ks_rejestry rej on rej.id=f.id_ks_rejestry
            	left join mg_spzap spo on spo.id=f.id_mg_spzap
            	WHERE f.anul is false and (f.rok_kal,f.mc_kal,f.ksiegi) BETWEEN (:a_rok,:a_mc,:ksiegia) AND (:b_rok,:b_mc,:ksiegib)
            	order by rok_fak,rok_kal,rej.rejestr,lp_fak
            	";

            // Non-empty WarSelekt is placed straight after the only WHERE in s1 and joined with
            // AND, so it must be a complete boolean expression.
            if (WarSelekt != "")
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            // The command is set first so the parameters below attach to it before SqlOpenQuery
            // runs it.
            SqlSetCommand(s1);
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
