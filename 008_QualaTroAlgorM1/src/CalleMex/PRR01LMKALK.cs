/*
 * Runs kraty.kalkulacja_oferta as a DML call for the master record's id, then refreshes the
 * PRR01SPEC2 grid.
 */
using System;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using T = System.Object;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR01LMKALK : AlgorBase
	{
        public void A10()
        {
            T = ReadFieldMaster("id");
            SqlSetCommand(@" SELECT kraty.kalkulacja_oferta(:_id_spec::bigint) ");
            SqlAddParameterT<long>("_id_spec",T[0]);
            SqlOpenDml();
            // The refresh comes after SqlOpenDml, so the grid is reread once the function has run.
            GridRefreshMyForm("PRR01SPEC2");
        }
    }
}
