/*
 * Reads branch, balance-sheet flag, period and account filters from the KP07X toolstrip and
 * resolves the period through calendar and book-lookup database functions. It then runs one head
 * query and three month queries. Inputs and results are fields of the partial KP07X class: A50
 * reads the query texts and op from there and leaves k_bil, prrmm_0 to prrmm_4 and the TSum tables
 * behind. After the queries it writes a running balance into cell 2 of each month row and folds
 * all rows into the TSum tables according to op.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.KsKp07x
{
    public partial class KP07X : QualaTro.Algor.AlgorBase
    {
        public void A50()
        {
            // A50 - Wyliczanie obrotów finansowych
            SetCursor(3, "", "", 0);
            // A missing branch value falls back to 1 and a missing period string to "2000,0,01".
            // The balance flag falls back to false and is then passed through ToBool so it can be
            // compared with true below.
            p_oddzial = GetToolStripValue("KP07X", "KP07X_oddzial");
            p_oddzial = Coalesce(p_oddzial, 1);
            p_bilansowe = GetToolStripValue("KP07X", "KP07X_bp");
            p_bilansowe = Coalesce(p_bilansowe, false);
            p_bilansowe = ToBool(p_bilansowe);
            p_prrmm = GetToolStripValue("KP07X", "KP07X_prrmm");
            p_prrmm = Coalesce(p_prrmm, "2000,0,01");

            // A true flag selects the off-balance label.
            k_bil = p_bilansowe == true ? "Konta pozabilansowe" : "Konta bilansowe";

            // Parentheses are removed before splitting. The parts at index 0, 1 and 2 go to year,
            // books and month, in that order.
            pkm = Replace(p_prrmm, "(", "");
            pkm = Replace(pkm, ")", "");

            p_rokKal = ToInt(Split(pkm, c, 0));
            p_ksiegi = ToInt(Split(pkm, c, 1));
            p_mcKal = ToInt(Split(pkm, c, 2));

            SqlSetCommand(" SELECT modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksiegi::int2), modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksiegi::int2)  ");
            SqlAddParameterT<short>("_rok", p_rokKal);
            SqlAddParameterT<short>("_mc", p_mcKal);
            SqlAddParameterT<short>("_ksiegi", p_ksiegi);
            SqlOpenQuery();
            // The SELECT lists rmkal_rm_m first and rmkal_rm_r second. As a result, column 1
            // becomes p_rok and column 0 becomes p_mc.
            TROK = ReadSelect();

            p_rok = ToInt(TROK[1]);
            p_mc = ToInt(TROK[0]);

            pocz_rok = ToString(p_rok);

            // Each ksiegi_next call is given the original calendar year, month and books. Only the
            // first row is read, and its five columns are stored in a fixed order: calendar year,
            // calendar month, year, month, books.
            SqlSetCommand(" select * from public.ksiegi_next(1::int,'F1'::text,:_rok::smallint,:_mc::smallint,:_ksiegi::smallint);  ");
            SqlAddParameterT<short>("_rok", p_rokKal);
            SqlAddParameterT<short>("_mc", p_mcKal);
            SqlAddParameterT<short>("_ksiegi", p_ksiegi);
            SqlOpenQuery();
            TKSI = ReadSelect();
            TKS = TKSI[0];

            p_rokKal1 = TKS[0];
            p_mcKal1 = TKS[1];
            p_rok1 = TKS[2];
            p_mc1 = TKS[3];
            p_ksiegi1 = TKS[4];

            SqlSetCommand(" select * from public.ksiegi_next(1::int,'F1'::text,:_rok::smallint,:_mc::smallint,:_ksiegi::smallint);  ");
            SqlAddParameterT<short>("_rok", p_rokKal);
            SqlAddParameterT<short>("_mc", p_mcKal);
            SqlAddParameterT<short>("_ksiegi", p_ksiegi);
            SqlOpenQuery();
            TKSI = ReadSelect();
            TKS = TKSI[0];

            p_rokKal2 = TKS[0];
            p_mcKal2 = TKS[1];
            p_rok2 = TKS[2];
            p_mc2 = TKS[3];
            p_ksiegi2 = TKS[4];

            SqlSetCommand(" select * from public.ksiegi_next(2::int,'F1'::text,:_rok::smallint,:_mc::smallint,:_ksiegi::smallint);  ");
            SqlAddParameterT<short>("_rok", p_rokKal);
            SqlAddParameterT<short>("_mc", p_mcKal);
            SqlAddParameterT<short>("_ksiegi", p_ksiegi);
            SqlOpenQuery();
            TKSI = ReadSelect();
            TKS = TKSI[0];

            p_rokKal3 = TKS[0];
            p_mcKal3 = TKS[1];
            p_rok3 = TKS[2];
            p_mc3 = TKS[3];
            p_ksiegi3 = TKS[4];

            SqlSetCommand(" select * from public.ksiegi_next(3::int,'F1'::text,:_rok::smallint,:_mc::smallint,:_ksiegi::smallint);  ");
            SqlAddParameterT<short>("_rok", p_rokKal);
            SqlAddParameterT<short>("_mc", p_mcKal);
            SqlAddParameterT<short>("_ksiegi", p_ksiegi);
            SqlOpenQuery();
            TKSI = ReadSelect();
            TKS = TKSI[0];

            p_rokKal4 = TKS[0];
            p_mcKal4 = TKS[1];
            p_rok4 = TKS[2];
            p_mc4 = TKS[3];
            p_ksiegi4 = TKS[4];

            // The signed month has already been sent to every query above. Only the labels use the
            // absolute value, so a month of -3 in year 2000 gives "3.2000".
            p_mcKal = Math.Abs(p_mcKal);
            prrmm_0 = ToString(p_mcKal) + "." + ToString(p_rokKal);

            prrmm_1 = ToString(p_mcKal1) + "." + ToString(p_rokKal1);

            prrmm_2 = ToString(p_mcKal2) + "." + ToString(p_rokKal2);
            prrmm_3 = ToString(p_mcKal3) + "." + ToString(p_rokKal3);
            prrmm_4 = ToString(p_mcKal4) + "." + ToString(p_rokKal4);


            // The account filter defaults to an empty string and is trimmed before it is bound as
            // p_konto.
            p_konto = GetToolStripValue("KP07X", "KP07X_konto");
            p_konto = Coalesce(p_konto, "");
            p_konto = Trim(p_konto);



            //tabela głowa
            SqlSetCommand(p_select_rok);
            // The head query uses the year and month from the calendar functions, while the books
            // value is the original one from the toolstrip.
            SqlAddParameterT<short>("_rok", p_rok);
            SqlAddParameterT<short>("mies", p_mc);
            SqlAddParameter("p_konto", p_konto);
            SqlAddParameterT<short>("_ksiegi", p_ksiegi);
            SqlAddParameterT<long>("_oddzial", p_oddzial);
            SqlAddParameterT<bool>("bil", p_bilansowe);

            SqlOpenQuery();

            TObl0 = ReadSelect();

            // When no row comes back, a ten-zero row is used so that indexes 6 and 7 read below
            // still exist.
            if (IsSelect == false)
            {
                TObl0 = Tabl(0m, 0m, 0m, 0m,
                    0m, 0m, 0m, 0m, 0m, 0m);

            }


            ////dodajemy RM powa¿ny w miesi¹cu -0
            SqlSetCommand(p_select_mc);
            // The three month queries share p_select_mc. They differ only in the year, month and
            // books taken from the second, third and fourth ksiegi_next results.
            SqlAddParameterT<short>("_rok", p_rok2);
            SqlAddParameterT<short>("mies", p_mc2);
            SqlAddParameterT<short>("_ksiegi", p_ksiegi2);
            SqlAddParameter("p_konto", p_konto);
            SqlAddParameterT<long>("_oddzial", p_oddzial);
            SqlAddParameterT<bool>("bil", p_bilansowe);

            SqlOpenQuery();

            TObl2 = ReadSelect();

            if (IsSelect == false)
            {
                // A missing month row becomes three zeros, so cell 2 can still receive the running
                // balance.
                TObl2 = Tabl(0m, 0m, 0m);

            }

            ////dodajemy RM powa¿ny w miesi¹cu -1
            SqlSetCommand(p_select_mc);
            SqlAddParameterT<short>("_rok", p_rok3);
            SqlAddParameterT<short>("mies", p_mc3);
            SqlAddParameterT<short>("_ksiegi", p_ksiegi3);
            SqlAddParameter("p_konto", p_konto);
            SqlAddParameterT<long>("_oddzial", p_oddzial);
            SqlAddParameterT<bool>("bil", p_bilansowe);

            SqlOpenQuery();

            TObl3 = ReadSelect();

            if (IsSelect == false)
            {
                TObl3 = Tabl(0m, 0m, 0m);

            }
            ////dodajemy RM powa¿ny w miesi¹cu -2
            SqlSetCommand(p_select_mc);
            SqlAddParameterT<short>("_rok", p_rok4);
            SqlAddParameterT<short>("mies", p_mc4);
            SqlAddParameterT<short>("_ksiegi", p_ksiegi4);
            SqlAddParameter("p_konto", p_konto);
            SqlAddParameterT<long>("_oddzial", p_oddzial);
            SqlAddParameterT<bool>("bil", p_bilansowe);

            SqlOpenQuery();

            TObl4 = ReadSelect();

            if (IsSelect == false)
            {
                TObl4 = Tabl(0m, 0m, 0m);

            }

            // Each month's cell 2 holds a cumulative balance. For example, with head cells 6 and 7
            // at 100 and 40, the first month at 30 and 10, and the second at 5 and 15, the results
            // are 80 and then 70. The third month continues from 70.
            TObl2[2] = TObl0[6] - TObl0[7] + TObl2[0] - TObl2[1];

            TObl3[2] = TObl0[6] - TObl0[7] + TObl2[0] - TObl2[1] + TObl3[0] - TObl3[1];

            TObl4[2] = TObl0[6] - TObl0[7] + TObl2[0] - TObl2[1] + TObl3[0] - TObl3[1] + TObl4[0] - TObl4[1];

            // Case 0 replaces the TSum tables with copies of this call's rows. Cases 1 and 2
            // combine the rows with TSum values left by an earlier call, through TablSum or
            // TablSubtract. Any other value leaves the TSum tables unchanged.
            opxx = ToInt(op);
            switch ((int)opxx)
            {
                case 0:
                    TSum0 = TablCopy(TObl0);
                    TSum2 = TablCopy(TObl2);
                    TSum3 = TablCopy(TObl3);
                    TSum4 = TablCopy(TObl4);
                    break;
                case 1:
                    TSum0 = TablSum(TSum0, TObl0);
                    TSum2 = TablSum(TSum2, TObl2);
                    TSum3 = TablSum(TSum3, TObl3);
                    TSum4 = TablSum(TSum4, TObl4);
                    break;
                case 2:
                    TSum0 = TablSubtract(TSum0, TObl0);
                    TSum2 = TablSubtract(TSum2, TObl2);
                    TSum3 = TablSubtract(TSum3, TObl3);
                    TSum4 = TablSubtract(TSum4, TObl4);
                    break;
            }
        }
    }
}
