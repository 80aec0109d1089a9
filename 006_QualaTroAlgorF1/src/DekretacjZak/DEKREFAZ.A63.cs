/*
 * Looks up an existing ks_faz number for the given sl_sd entry and period, and stores the result,
 * or 0 if none matches, in TPowt.
 */
using System;

namespace QualaTro.Algor.F1.DekretacjZak
{
    public partial class DEKREFAZ : AlgorBase
    {
        public void A63()
        {
            // The CASE filters by year when numrm is 'R', or by year and month when it is 'M'; any
            // other numrm gives NULL, so nothing matches and the result is 0.
            s12 = @"
                 	SELECT :ndowo = coalesce((SELECT coalesce(ndowo,0)::numeric  AS ndowo
            		FROM ks_faz faz
            		JOIN sl_sd sd ON faz.id_sl_sd = sd.id AND id_sl_sd = :_sl_sd AND ndowo = :ndowo AND
            		CASE WHEN sd.numrm = 'R' THEN faz.rok = :rok_f and faz.ksiegi=:_ksiegi
            		WHEN sd.numrm = 'M' THEN faz.mc = :mc_f AND faz.rok = :rok_f and faz.ksiegi=:_ksiegi END),0)
            
            	";
            SqlSetCommand(s12);

            SqlAddParameter("rok_f", TRokMc[0]);
            SqlAddParameter("mc_f", TRokMc[1]);
            SqlAddParameter("_sl_sd", TRokMc[2]);
            SqlAddParameter("ndowo", TNumer[0]);
            SqlAddParameter("_ksiegi", TRokMc[11]);

            // ReadSelect must use the same slot 55.
            SqlOpenQuery(55);
            TPowt = (object[])ReadSelect(55);
        }

    }
}
