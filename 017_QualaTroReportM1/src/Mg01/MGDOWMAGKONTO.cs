/*
 * Builds and runs a query listing warehouse document positions over a range of calendar periods,
 * with account, warehouse, document type, number, quantity and value for each line. The SQL text
 * is changed by string replacement before it is passed to SqlSetCommand and the parameters are
 * bound.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.Mg01
{
    public partial class MGDOWMAGKONTO : ReportBase
    {
        object druk_d;

        /// <summary>
        /// Positions with opera '1' get a negated quantity and value. With ilosc 3 and cena0 1.234,
        /// such a row shows -3 and -3.70. kon3 takes the first three characters of the padded
        /// account.
        /// </summary>
        public void A90()
        {
        // The period filter compares the tuples in the order year, ksiegi, month, so the month
        // decides only where the year and ksiegi equal those of a bound.
        s1 = @"
            select konto,mg,typdo,numer,to_char(data,'yyyy-MM-dd'),lporz,indek,nazwa,jmiar,
            		coalesce(ilosc,0) as ilosc,
            		coalesce(wartosc,0) as wartosc,
            		substring(konto from 1 for 3) as kon3,cena0
            from (
                    SELECT  rpad(mag.magazyn,3,' ') AS mg,
            		rpad(typdo,6,' ') as typdo,
            		lpad(numer::text,6,' ') as numer,
            		data,
            		lporz,
            		indek,
            		jmiar,
            		coalesce(poz.nazwa,slin.nazwa) as nazwa,
            		case when poz.opera='1' then -ilosc else ilosc end as ilosc,
            		cena0,
                            round(case when poz.opera='1' then -ilosc else ilosc end *cena0,2) as wartosc,
            		poz.opera,
            		rpad(coalesce(poz.konto, velsavik.konto,''),16,' ') as konto
                    FROM mg_velsavik velsavik
            	JOIN mg_velsavik_pozycje poz ON poz.id_mg_velsavik = velsavik.id AND poz.opera <> 'U'
            	JOIN mg_magazyny mag ON velsavik.id_mg_magazyny = mag.id
            	LEFT JOIN mg_magazyny mag2 ON velsavik.id_mg_magazyny2 = mag2.id
            	JOIN mg_dowody typdo ON velsavik.id_mg_dowody = typdo.id
            	JOIN mg_slin slin ON poz.id_mg_slin = slin.id
            	JOIN mg_jmiar jmiar ON poz.id_mg_jmiar = jmiar.id
                    LEFT JOIN kontr_perso k_p ON k_p.id = velsavik.id_kontr_perso AND k_p.kp::text = velsavik.zlepr::text
                    LEFT JOIN kontr kon ON kon.id = k_p.id_kontr AND k_p.kp::text = 'K'::text
                    LEFT JOIN ka_perso per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
            	where ( 1=1 or typdo.koszt) and
            		(velsavik.rok_kal,velsavik.ksiegi,velsavik.mc_kal) BETWEEN (:a_rok,:ksiegia,:a_mc) AND (:b_rok,:ksiegib,:b_mc)
            ) x
            WHERE true
            ORDER BY konto,mg,typdo,numer,lporz
            	";

                // The text 1=1 is swapped for the operation filter, and druk_p adds opera '1' to
                // the included codes.
                if (druk_p==true)
                   s1 = Replace(s1,"1=1"," poz.opera in ('1','2','3','5') ");
                else
                   s1 = Replace(s1,"1=1", " poz.opera in ('2','3','5') ");

               // The extra condition goes into the outer WHERE, so it refers to the subquery's
               // output columns such as konto or kon3.
               if (WarSelekt != "")
                  s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");

                SqlSetCommand(s1);
                SqlAddParameter("a_mc",mcKala );
                SqlAddParameter("a_rok",rokKala );
                SqlAddParameter("b_mc",mcKalb );
                SqlAddParameter("b_rok",rokKalb );
                SqlAddParameter("ksiegia",ksiegia );
                SqlAddParameter("ksiegib",ksiegib );
        SqlOpenQuery();
        }
    }
}
