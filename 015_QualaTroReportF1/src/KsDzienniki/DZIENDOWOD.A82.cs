/*
 * Sums one year, book set and month of ledger postings into debit and credit amounts per entry,
 * leaving out rows whose sd is 'BO'. The SQL holds placeholder conditions 1=1 and 2=2, which
 * become document-number and report-number filters when those inputs are set, and WarSelekt is
 * spliced in after WHERE. Parameters are then added only for the conditions actually placed, and
 * the rows are read into tk.
 */
using System.Linq;

using System.Linq.Expressions;


namespace QualaTro.Report.F1.KsDzienniki
{
    public partial class DZIENDOWOD : QualaTro.Algor.ReportBase
    {
        public void A82()
        {
            // opera 1 and 3 add and subtract kwota on the debit side, 2 and 4 on the credit side;
            // any other opera yields null, which coalesce turns into 0.0. The sort key pads sd to
            // 4 and konto to 16 characters, so rows order by sd first, then konto.
            string s = @"
            			select rpad(sd,4)||rpad(konto,16) as sort,
                   		konto,
                   		opera,
            		     coalesce(m_wn,0.0) as m_wn,
                			coalesce(m_ma,0.0) as m_ma,
            			s.sd
            			from (
            			select sd,
                			konto as konto,
               			opera,
               		     case when opera=1 then  kwota  when opera=3 then -kwota end as m_wn,
              		     case when opera=2 then  kwota  when opera=4 then -kwota end as m_ma
            			from ks_dekret s
             		WHERE (s.rok,s.ksiegi,s.mc)=(:roka,:ksiegia,:mca) and (s.rok,s.ksiegi,s.mc)=(:roka,:ksiegia,:mca)  and s.mc=:mca and sd<>'BO' and (poza_bil=false or poza_bil=:poza_bil ) and 1=1 and 2=2
            		) s
            		where true
            		order by sort ";
            
            s_ndowo = "";
            if (!IsEmpty(sd))
            {
                if (!IsEmpty(ndowo))
                {
                        // ndowoO supplies the comparison operator placed between the column and
                        // :ndowo.
                        s_ndowo=" ndowo"+ndowoO+":ndowo ";
                } else {
                    // b is 1 only when both bounds are non-empty, e.g. ndowo1 set and ndowo2 empty
                    // gives 1*0 = 0, so no range filter is used.
                    b=(!IsEmpty(ndowo1) ? 1 : 0)*(!IsEmpty(ndowo2) ? 1 : 0);if (b == 1){
                        s_ndowo=" ndowo>=:ndowo1 and ndowo<=:ndowo2 ";
                        }
                }
                	
                if (!IsEmpty(s_ndowo))
                {
                    s = Replace(s, "1=1", s_ndowo);
                }
            }
            
            s_nr_rap = "";
            if (!IsEmpty(kb))
            {
    
                if (!IsEmpty(nr_rap))
                {
                        s_nr_rap=" nr_rap"+nr_rapO+":nr_rap ";
                }else {
                    b=(!IsEmpty(nr_rap1) ? 1 : 0)*(!IsEmpty(nr_rap2) ? 1 : 0);if (b == 1){
                        s_nr_rap=" s.nr_rap>=:nr_rap1 and s.nr_rap<=:nr_rap2 ";
                        }
                }
                	
                if (!IsEmpty(s_nr_rap))
                {
                    s = Replace(s, "2=2", s_nr_rap);
                }
            }
    
            if (WarSelekt != "")
            {
                s = Replace(s, "WHERE", "WHERE " + WarSelekt + " AND ");
            }
    	
                        SqlSetCommand(s);
                                        
                        SqlAddParameter("roka", roka);
                        SqlAddParameter("ksiegia", ksiegia);
                        SqlAddParameter("mca", mca);
                        // With druk_poza_bil false only rows with poza_bil false pass; with true,
                        // both kinds pass.
                        SqlAddParameter("poza_bil", druk_poza_bil);
            
            
                        // These branches mirror the filter building above, so each parameter named
                        // in the final SQL gets a value and none is added for a filter left out.
                        if (!IsEmpty(s_ndowo))
                        {
                            if (!IsEmpty(ndowo))
                            {
                                SqlAddParameter("ndowo", ndowo);
                            }
                            else
                            {
    			        SqlAddParameter("ndowo1", ndowo1);
    			        SqlAddParameter("ndowo2", ndowo2);	
                            }
                        }
            

                        if (!IsEmpty(s_nr_rap))
                        {
                            if (!IsEmpty(nr_rap))
                            {
                                SqlAddParameter("nr_rap", nr_rap);
                            }
                            else
                            {
                                SqlAddParameter("nr_rap1", nr_rap1);
                                SqlAddParameter("nr_rap2", nr_rap2);
                            }
                        }
    	
    	SqlOpenQuery();
    	tk=(object[])ReadSelect();
        }

    }
}
