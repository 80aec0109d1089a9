/*
 * Refreshes the DR01DK grid, then sets column visibility from the first value each of two views:
 * mag_k for two columns, rodz_k for one.
 */
using System;
using QualaTro.Algor;
namespace QualaTro.Algor.B1.AvBudzetowanie {
    public class DR01DK : AlgorBase {
        public void A32() {
            GridRefresh("DR01DK");
            TMIHide = (Object[])ReadView("mag_k");
            HideColumn( "id_mg_magazyny", Coalesce(TMIHide[0], false));
            HideColumn( "id_mg_slin"    , Coalesce(TMIHide[0], false));
            // Reusing TMIHide overwrites the mag_k result, so both columns depending on it must be
            // set before this read.
            TMIHide = (Object[])ReadView("rodz_k");
            HideColumn( "rodzaj"        , Coalesce(TMIHide[0], false));
        }
    }
}
