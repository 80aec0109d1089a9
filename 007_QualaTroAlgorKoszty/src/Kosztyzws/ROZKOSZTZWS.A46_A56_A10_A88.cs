/*
 * Walks the "Q" table and passes each row's column 2 and scaled column 3 to ZSS, with cc3 followed
 * by "99" as the other key, then drops "Q" and "R". A10 and A88 each run one SQL function call
 * between ProgressStart and ProgressStop.
 */
namespace QualaTro.Algor.Koszty.Kosztyzws
{


    using System.Runtime.CompilerServices;

    using Microsoft.CSharp.RuntimeBinder;

    public partial class ROZKOSZTZWS : ReportBase
    {
        public void A46 ()
        {
            il = DTVCount ("Q");
            if ((bool)(il > 0))
            {
                int h1 = 1;
                // Rows are read by 1-based index, from 1 up to and including the count.
                while ((bool)(h1 <= il))
                {
                    keyV = DTVReadKeyV ("Q", h1);
                    konto = DTVRead ("Q", keyV, 2);
                    w_mat = DTVRead ("Q", keyV, 3);
                    // Example: w_mat 10 and zz1 0.333 give 3.33.
                    x = Round (w_mat * zz1, 2);
                    c1 = konto;
                    c2 = cc3 + "99";
                    ZSS (3, c1, 4, c2, x);
                    h1 = h1 + 1;
                };
            }
            ;
            // Both tables are removed even when "Q" had no rows.
            DTVRemove ("Q");
            DTVRemove ("R");
        }
        public void A56 ()
        {
        }
        public void A10 ()
        {
            ProgressStart ();
            ZSINIT (aaa);
            ZSINIT ("id_ks_oddzial", o);
            ZSINIT ("sdowo", "99");
            SqlSetCommand (" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)");
            SqlOpenDml ();
            ProgressStop ();
        }
        public void A88 ()
        {
            ProgressStart ();
            SqlSetCommand (" select  modulf1.rmk(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint,'PK'::varchar,null::bigint)");
            SqlAddParameter ("r", @rok);
            SqlAddParameter ("m", @mc);
            SqlAddParameter ("k", @ksiegi);
            SqlAddParameter ("mk", @mcKal);
            SqlAddParameter ("rk", @rokKal);
            SqlOpenDml ();
            ProgressStop ();
        }
    }
}
