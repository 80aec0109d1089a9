/*
 * Builds a SQL filter, loads the matching v_na_kpr rows into the grid sorted by grupa, typ and
 * indek, then moves to the first record. The base condition keeps rows with opera '2' and positive
 * stan_o. Their register, kontr_perso and miejsca must equal those of the panel's na_velsavik row,
 * and coalesce lets nulls match as 0.
 */
using System;
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Algor.N1.CvNarzedziownia {
    public class NKPRKROPKIZ_naz : AlgorBase {

        public void A05()  // Naz. korekt. w operacjach na obiekcie    
        { 
            TRej = ReadFieldMasterMaster("id_na_rejestry");
            TP = ReadFieldPanel("NR01SPEC","id_na_velsavik");
        
            indeks  = GetToolStripValue("NKPRKROPKIZ","NKPRKROPKIZ_ind");
            nazwa = GetToolStripValue("NKPRKROPKIZ","NKPRKROPKIZ_naz");
            wh = @"opera = '2' and stan_o >0
            		and id_na_rejestry =(select id_na_rejestry from na_velsavik where id =:MASTER.id_na_velsavik)
            		and coalesce(id_kontr_perso,0) =(select coalesce(id_kontr_perso,0) from na_velsavik  where id=:MASTER.id_na_velsavik)
            		and coalesce(id_na_miejsca,0) = (select coalesce(id_na_miejsca,0) from na_velsavik  where id=:MASTER.id_na_velsavik)
            	 ";
            // The placeholder becomes the panel id as text, so all three subqueries read that one
            // row.
            wh = Replace(wh, ":MASTER.id_na_velsavik", ToString(TP[0]));
                          
            // Every branch appends the master register id. indek is anchored with ^ as a prefix,
            // and both fields use case-insensitive regex matching.
            if ( Length(indeks) > 0 )
            {        	
	            if ( Length(nazwa) > 0 )
	            {	
	               wh = wh+ " and indek ~* '^"+SqlText(indeks)+"' and nazwa ~* '"+SqlText(nazwa)+"' and id_na_rejestry ="+ToString(TRej[0]);
	            }
	            else
	            {        
	               wh = wh+ " and indek ~* '^"+SqlText(indeks)+"'  and id_na_rejestry ="+ToString(TRej[0]);	
	            }
	                         	
            }
            else 
            {
            	if ( Length(nazwa) > 0 )
	            {	
	               wh = wh+ " and nazwa ~* '"+SqlText(nazwa)+"'  and id_na_rejestry ="+ToString(TRej[0]);
	            }
	            else
	            {        
	               wh = wh+ "  and id_na_rejestry ="+ToString(TRej[0]);	
	            }
            }
            
            
            GridSelect("*","v_na_kpr",wh,"","","","grupa, typ, indek");

            GridFirstRec();

        }

        /// <summary>
        /// Doubles single quotes to keep the text inside its literal, while regex symbols pass
        /// through unchanged.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }    
}
