/*
 * Reads the contract id, ZUS base and start date; when the base is filled in, queries
 * place.zus_limit and saves a positive result to zus_limit_pop.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.GalroNix
{
    /// <summary>
    /// Automat sprawdza limity na składkę emerytalno rentową w przypadku zmiany umowy ekonomicznej
    /// </summary> 
    public class PR14P : QualaTro.Algor.AlgorBase
    {
        public void A09()
        {
      		T = ReadField(new String[] { "id_ka_umowa", "zus_podstawa", "d_od" });
      		if(!IsEmpty(T[1]))
	        {
	            SqlSetCommand(" SELECT place.zus_limit(:_id::bigint,:d::date,:k::numeric,null::bigint,null::bigint) ", 0);
	    		SqlAddParameter("_id", T[0]);
	    		SqlAddParameter("d", T[2]);
	    		SqlAddParameter("k", T[1]);
	    		SqlOpenQuery();
	    		POD = ReadSelect(0);
	    		// A zero or negative limit leaves zus_limit_pop unchanged.
	    		if(POD[0] > 0)
	    		    SaveField("zus_limit_pop", POD[0]);
			}
    	}
    }
}
