/*
 * Reads idfirm and idoddz from the newest nf_cnf row, chooses a BHR14DRU identifier variant from
 * alg_rap, and passes it to RapGrid.
 */
using System;

namespace QualaTro.Algor.P1.Kadry
{
    public class UMOWYB : AlgorBase
    {
        public void A00()
        {
            SqlSetCommand("SELECT coalesce(idfirm,''),coalesce(idoddz,'') FROM iksys.nf_cnf order by id desc limit 1 ");
            SqlOpenQuery();
            TFirma = ReadSelect();
            ALG = ReadField2(new String[] {"alg_rap"});

            // A zero alg_rap keeps the base identifier; any other value is appended to it as text.
            if (ALG[0] == 0)
                IDENT = "BHR14DRU";
            else
                IDENT = "BHR14DRU" + ToString(ALG[0]);

            RapGrid(IDENT);
        }
    }
}
