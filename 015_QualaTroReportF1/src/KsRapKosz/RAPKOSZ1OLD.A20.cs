/*
 * Runs query s20 for the given year, month and books, resets the section-20 counters, flag and
 * buffers, then calls SqlSorti on query 20 under the name t20.
 */
using QualaTro.Algor;
using System.Data.Sql;
using System.Data.SqlClient;

namespace QualaTro.Report.F1.KsRapKosz
{
    public partial class RAPKOSZ1OLD : ReportBase
    {
        public void A20()
        {
            this.SqlSetCommand(s20);
            SqlAddParameter("_rok", p_rok);
            SqlAddParameter("_mc", p_mc);
            SqlAddParameter("_ksiegi", ksiegi);
            SqlAddParameter("id_ks_rap_poz", t[6]);
           


            //----------------------  PARTIA 1  ------------------------------

            SqlOpenQuery(20);

            lp_20 = 0; lp_21 = 0; lp_22 = 0; lp_23 = 0; lp_24 = 0; lp_25 = 0;
            fl_20 = true;
            // With Def[8] set, the name sits in column 1 and the account in column 2; otherwise
            // they sit in columns 0 and 1.
            iNazwa = Def[8] ? 1 : 0;
            iKonto = Def[8] ? 2 : 1;
            // Each of the six TW buffers is reset against query 20 before the sort runs.
            TW20 = SqlZerujT(20, TW20);
            TW21 = SqlZerujT(20, TW21);
            TW22 = SqlZerujT(20, TW22);
            TW23 = SqlZerujT(20, TW23);
            TW24 = SqlZerujT(20, TW24);
            TW25 = SqlZerujT(20, TW25);
            TOrder20 = Tabl(0);
            TKumul20 = SplitToTabl(t[8], c);

            SqlSorti(20, "t20", TOrder20, TKumul20, 21); //  Sortujenie wg określonego schematu
        }
    }
}
