/*
 * A66 loads account codes, cut to the first p31 characters, into dataset 7 as KON_S, each with a
 * spaced display form. A91 prints a page header: it sets the report flags and title and runs the
 * NAGLOWEK0 algorithm, stopping if that returns true. It then prints the carried totals wn_k/ma_k
 * and the column headings. A92 closes a page by printing the page sums wn_b/ma_b, adding them into
 * wn_k/ma_k, zeroing them and printing the running totals.
 */
namespace QualaTro.Report.F1.KsZlZois
{
    #region Using
    using System;
    using QualaTro;
    using System.Linq;
    using System.Data.Common;
    using Scx = System.Convert;
    using QualaTro.Algor;
    
    #endregion
    public partial class ZSZSUMZL: ReportBase
    {
        #region Aspekt
        public void A66()
        {
            // Per plan account, the largest ilosc of each analytic position is joined into a list
            // prefixed by the account length, and konto_space receives it as an int array. Only
            // ks_zsz accounts starting with a plan account are kept.
            kon_s = @"
            select konto,modulf1.konto_space(konto::text, pcil::integer[]) as konto_s
            from ( select substring(z.konto for :p31) as konto,string_to_array(length(p_konto)::text||','||cil,',')::int[] as pcil
                   from ( select q.konto as p_konto,comma_concat(ilosc::text) as cil
                          from ( select distinct on (p.konto,poz_anal) p.konto as konto, max(a.ilosc) as ilosc
                                 from ks_plan_kont p
                                 left join ks_struk_kont s on p.id=s.id_ks_plan_kont
                                 left join sl_anal a on a.id=s.id_sl_anal
                                 where (p.rok,p.ksiegi)=(:roka::smallint,:ksiegia::smallint)
                                 group by p.konto,poz_anal
                               ) q
                          group by q.konto
                        ) p
                  left join ks_zsz as z on position(p.p_konto in z.konto)=1 and (z.rok,ksiegi)=(:roka::smallint,:ksiegia::smallint)
                  where coalesce(z.konto,'-')<>'-'
                  group by substring(z.konto for :p31),p_konto,cil
                ) q
            order by konto	";
            
            SqlSetCommand( kon_s);
            SqlAddParameter("roka", roka);
            SqlAddParameter("ksiegia", ksiegia);
            SqlAddParameter("p31", p31);
            SqlOpenQuery(7, null);
            DTVSqlLoad(7,"KON_S",-1,0);
	    }
	    #endregion
	    #region Field
	    public void A91()
	    {
	          raport_strona = true;
	          raport_move = true;
	             raport_nazwa = tytul;
	           if ((idfirm == "DALROZA" && wersjad))raport_nazwa = tytul + "  +Bufor";
	       raport_nazwa_rm1 = nazwa_rm1;
	       raport_nazwa_rm2 = nazwa_rm2;
	       raport_selekcja = true;
	      	    	if( RunAlgor("NAGLOWEK0",0) ) return;
		il_linii = 0;
		// beg_rap labels this line with whatever it held on the first page, then says "z
		// przeniesienia" on later pages.
		DruP("p31", beg_rap, "", "",wn_k,ma_k);
		
	    	beg_rap = "z przeniesienia";
	    	
	    	
	    	 DruP("p21",    "Konto" ,    "Nazwa konta" ,    "Rok mc" ,    "Kwota" ,    "Kwota" );
	    	 DruP("p22",    "     " ,    "           " ,    "      " ,    "Wn" ,    "Ma" );
	   }
	    #endregion
	    #region Group
	    public void A92()
	    {
	    	DruP("p31","razem strona","", "",wn_b,ma_b);
	    	// The page sums go into the running totals before they are zeroed, so the next
	    	// header's p31 line carries everything printed so far.
	    	wn_k += wn_b; wn_b = 0;
	    	ma_k += ma_b; ma_b = 0;
	 	
	    	DruP("p32",    kon_rap ,    "" ,    "" ,wn_k,ma_k);
	    	
	    }
	    #endregion
	}
}
