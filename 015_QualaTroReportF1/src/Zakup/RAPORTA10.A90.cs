/*
 * Builds and opens the report's invoice query. It joins invoices to their contractor or person,
 * cost unit, invoice lines and VAT rates, limits them to a year, month and ledger range, can drop
 * cancelled ones, and sorts by NIP and document date. A00 runs it before printing the heading and
 * sorting the rows.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.F1.Zakup
{
    public partial class RAPORTA10 : ReportBase
    {
        public void A90()
        {
            // Z and P take the NIP and name from the person, K from the contractor, and any other
            // zlepr yields NULL. The left join to invoice lines gives one row per line, or one row
            // with zero amounts if there are none.
            s1 = @"SELECT
            	kope.kp				 	as KP,
            	case when poz.zlepr='Z' then rpad(coalesce(prac.nip,''),15,' ')
            	     when poz.zlepr='P' then rpad(coalesce(prac.nip,''),15,' ')
            	     when poz.zlepr='K' then rpad(coalesce(kontr.nip,''),15,' ')
            	end			 			as nip,
            	poz.nr_dowodu,
            	to_char(poz.d_dowodu,'dd.mm.yyyy'),
            	to_char(poz.term_p,'dd.mm.yyyy'),
            	poz.lp_fak			 	as Lp_fak,
            	coalesce(po.k_netto,0.00),
            	coalesce(po.k_vat,0.00),
            	coalesce(po.kwota,0.00),
            	coalesce(kom.kom_org,'')				as komorg,
            	coalesce(poz.opis,'') as opis,
            	case when poz.zlepr='Z' then coalesce(prac.imie,'')||' '||coalesce(prac.nazwisko,'')
            	     when poz.zlepr='P' then  coalesce(prac.imie,'')||' '||coalesce(prac.nazwisko,'')
            	     when poz.zlepr='K' then coalesce(kontr.nazwa1,'')
            	end			 			as nazwa1,
					coalesce(st.st_vat,'') 			as stvat,
            	to_char(poz.d_vat,'dd.mm.yyyy')      			as d_vat,
            	to_char(poz.d_ksieg,'dd.mm.yyyy')			as d_ksieg,
            	poz.korekta					as korekta,
            	poz.opis						as opis,
            	poz.id_ks_rejestry				as rejestry,
            	poz.id_ks_umowy				as umowy,
            	poz.id_sl_zlece				as zlece,
            	poz.id_mg_spzap				as id_mg_spzap,
            	poz.d_dowodu,
            	poz.term_p,
            	kontr.kat_priorytet
            	from ks_faz poz
            	left join kontr_perso  kope on poz.id_kontr_perso=kope.id
            	left join kontr on kope.id_kontr=kontr.id
            	left join ka_perso prac on kope.id_perso=prac.id
            	left join sl_kom_org kom on poz.id_sl_kom_org=kom.id
            	left join ks_faz_poz po on po.id_ks_faz=poz.id
            	left join sl_vat st on po.id_sl_vat=st.id
             "
             ;

             

            // The tuple BETWEEN compares year, then month, then ledger, so a range from month 11
            // to month 2 of the next year includes months 12 and 1 with any ledger.
            if(banulow==true) 
                  s2="WHERE (poz.rok_kal,poz.mc_kal,poz.ksiegi) BETWEEN (:a_rok,:a_mc,:ksiegia) AND (:b_rok,:b_mc,:ksiegib) and poz.anul=false ";
            else
                  s2="WHERE (poz.rok_kal,poz.mc_kal,poz.ksiegi) BETWEEN (:a_rok,:a_mc,:ksiegia) AND (:b_rok,:b_mc,:ksiegib) ";
            
            s3="order by nip,d_dowodu ";


            // The selection is pasted in as a complete condition and joined to the range with AND.
            if(WarSelekt!="")
            {
                s2=s2.Replace("WHERE","WHERE "+WarSelekt+" AND ");
            }

            // s2 and s3 each end with a space, so the three parts stay separate when joined.
            SqlSetCommand(s1+s2+s3);

            SqlAddParameter("a_rok",rokKala);
            SqlAddParameter("a_mc",mcKala);
          
            SqlAddParameter("b_rok",rokKalb);
            SqlAddParameter("b_mc",mcKalb);
            
            SqlAddParameter("ksiegia",ksiegia);
            SqlAddParameter("ksiegib",ksiegib);
         
            

            SqlOpenQuery(0);
           
        }
    }

}
