/*
 * Identical to PRR02F2G except that it passes '1' instead of '2' as the second argument of
 * kraty.gener_fak_poz. It then reloads the PRR02F2 grid.
 */
using System;
using System.Dynamic;
#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable CS0414 // Field is assigned but its value is never used
namespace QualaTro.Algor.M1.CalleMex {
    using static System.Math;
    public class PRR02F2S : AlgorBase {
        public void A19() {
            st = GridSelRow();
            // Both values reach the function as text. The _st placeholder is bound on the next
            // line, before SqlOpenQuery runs.
            SqlSetCommand(" SELECT kraty.gener_fak_poz(:_st::text,'1'::text) ");
            SqlAddParameter("_st",st);
            SqlOpenQuery();
            IL2 = ReadSelect();
            // This targets the PRR02F2 grid rather than one named after this class.
            GridRefreshMyForm("PRR02F2");
        }
    }
}
#pragma warning restore CS0219 // Variable is assigned but its value is never used
#pragma warning restore CS0414 // Field is assigned but its value is never used
