/*
 * Sends the selected grid row to the database function kraty.gener_fak_poz with '2' as its second
 * argument, then reloads the PRR02F2 grid once the call returns.
 */
using System;
using System.Dynamic;
#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable CS0414 // Field is assigned but its value is never used
namespace QualaTro.Algor.M1.CalleMex {
    using static System.Math;
    public class PRR02F2G : AlgorBase {
        public void A19() {
            st = GridSelRow();
            // Both arguments are cast to text in SQL. The named parameter _st must be bound, as on
            // the next line, before the query opens.
            SqlSetCommand(" SELECT kraty.gener_fak_poz(:_st::text,'2'::text) ");
            SqlAddParameter("_st",st);
            SqlOpenQuery();
            IL2 = ReadSelect();
            // GridRefreshMyForm is given PRR02F2, not this class's own name.
            GridRefreshMyForm("PRR02F2");
        }
    }
}
#pragma warning restore CS0219 // Variable is assigned but its value is never used
#pragma warning restore CS0414 // Field is assigned but its value is never used
