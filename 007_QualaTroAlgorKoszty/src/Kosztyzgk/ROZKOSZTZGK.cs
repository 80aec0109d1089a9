/*
 * Posts internal cost settlements for one month: A00 checks the period and starts the run, A01 to
 * A04 and A10 each post one document type (K91 to K94 and K99), A88 runs a database routine for
 * the period, and A40 deletes those documents. Every posting method first sets "id_users" from the
 * field aaa and "id_ks_oddzial" from o, then "sdowo" and "opis", before it issues its ZSP, ZSN or
 * ZSPRT calls. Within this class, aaa is set only in A00, so the posting and deleting methods
 * depend on A00 having run first in the same instance.
 */
using QualaTro.Algor;
using System;

namespace QualaTro.Algor.Koszty.Kosztyzgk
{
    public class ROZKOSZTZGK : ReportBase
    {

        /// <summary>
        /// Converts the calendar year and month and the posting year and month to integers, then
        /// asks RMArchiw whether the posting period is archived for "F1". If it is, the method
        /// shows the message and returns, so aaa, the document date and the whole run stay
        /// untouched.
        /// </summary>
        public void A00()
        {

            // obliczanie rokumiesiaca archiwalnego

            _rok = ToInt(rokKal);
            _mc = ToInt(mcKal);

            _r = ToInt(rok);
            _m = ToInt(mc);
            TN = RMArchiw("F1", _r, _m);

            if (TN)
            {
                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Księgowość", 0);
                return;
            }

            // Keeps the user id in aaa, which the later methods reuse for "id_users" and as the
            // owner key in ZSDELSD.
            aaa = id_users_mc;
            d_ksi = Data();
            ZSINIT("d_dowodu", d_ksi);

            ProgressStart();
          
            // ProgressStart and ProgressStop bracket the whole run, so the progress display covers
            // every step that RunAlgor runs.
            RunAlgor(ToInt(r));

            ProgressStop();

        }

        /// <summary>
        /// Posts the K91 internal-turnover entries as eight ZSP calls. Each call pairs a 78xx
        /// source pattern with matching 78xx and 71x target patterns, which keep the same digit,
        /// such as 7801 with 7811 and 711.
        /// </summary>
        public void A01()
        {

            ZSINIT("id_users", aaa);
            ZSINIT("id_ks_oddzial", o);

            ZSINIT("sdowo", "K91");
            ZSINIT("opis", "obroty wewnętrzne");

            ZSP("mm", "7801xxxxxxxx", "", 1, "7811xxxxxxxx", 3, "711xxxxxxxx3");
            ZSP("mm", "7802xxxxxxxx", "", 1, "7812xxxxxxxx", 3, "712xxxxxxxx3");
            ZSP("mm", "7803xxxxxxxx", "", 1, "7813xxxxxxxx", 3, "713xxxxxxxx3");
            ZSP("mm", "7804xxxxxxxx", "", 1, "7814xxxxxxxx", 3, "714xxxxxxxx3");
            ZSP("mm", "7805xxxxxxxx", "", 1, "7815xxxxxxxx", 3, "715xxxxxxxx3");
            ZSP("mm", "7826", "", 1, "7836", 3, "7163");
            ZSP("mm", "7828", "", 1, "7838", 3, "7183");
            ZSP("mm", "7829", "", 1, "7839", 3, "7193");

        }

        /// <summary>
        /// Posts K92 in nine blocks, each of the same shape. ll is the balance of a 52x account, lm
        /// is the balance of the matching 50x account, and wsp is built from the two by ZSWSP, all
        /// just before that block's ZSN call. Because ll, lm and wsp are shared fields, each block
        /// overwrites the previous values, so a block must keep its own three assignments ahead of
        /// its ZSN call.
        /// </summary>
        public void A02()
        {

            ZSINIT("id_users", aaa);
            ZSINIT("id_ks_oddzial", o);

            ZSINIT("sdowo", "K92");
            ZSINIT("opis", "rozl. k.ogolnych");

            ll = ZSO("sw", "5210131", "");
            lm = ZSO("sw", "50131", "");
            wsp = ZSWSP(ll, lm);
            ZSN("hw", "50131xxxxxx", "", 1, "50131xxxxxx521", 2, "5210131999", true, true);

            ll = ZSO("sw", "5210241", "");
            lm = ZSO("sw", "50241", "");
            wsp = ZSWSP(ll, lm);
            ZSN("sw", "50241xxxxxx", "", 1, "50241xxxxxx521", 2, "5210241999", true, true);

            ll = ZSO("sw", "5210243", "");
            lm = ZSO("sw", "50243", "");
            wsp = ZSWSP(ll, lm);
            ZSN("sw", "50243xxxxxx", "", 1, "50243xxxxxx521", 2, "5210243999", true, true);

            ll = ZSO("sw", "5210244", "");
            lm = ZSO("sw", "50244", "");
            wsp = ZSWSP(ll, lm);
            ZSN("sw", "50244xxxxxx", "", 1, "50244xxxxxx521", 2, "5210244999", true, true);

            ll = ZSO("sw", "5210245", "");
            lm = ZSO("sw", "50245", "");
            wsp = ZSWSP(ll, lm);
            ZSN("sw", "50245xxxxxx", "", 1, "50245xxxxxx521", 2, "5210245999", true, true);

            ll = ZSO("sw", "5210246", "");
            lm = ZSO("sw", "50246", "");
            wsp = ZSWSP(ll, lm);
            ZSN("sw", "50246xxxxxx", "", 1, "50246xxxxxx521", 2, "5210246999", true, true);

            ll = ZSO("sw", "5210247", "");
            lm = ZSO("sw", "50247", "");
            wsp = ZSWSP(ll, lm);
            ZSN("sw", "50247xxxxxx", "", 1, "50247xxxxxx521", 2, "5210247999", true, true);

            ll = ZSO("sw", "5210249", "");
            lm = ZSO("sw", "50249", "");
            wsp = ZSWSP(ll, lm);
            ZSN("sw", "50249xxxxxx", "", 1, "50249xxxxxx521", 2, "5210249999", true, true);

            ll = ZSO("sw", "5210321", "");
            lm = ZSO("sw", "50321", "");
            wsp = ZSWSP(ll, lm);
            ZSN("sw", "50321xxxxxx", "", 1, "50321xxxxxx521", 2, "5210321999", true, true);

            ll = ZSO("sw", "5210561", "");
            lm = ZSO("sw", "50561", "");
            wsp = ZSWSP(ll, lm);
            ZSN("sw", "50561xxxxxx", "", 1, "50561xxxxxx521", 2, "5210561999", true, true);

        }

        /// <summary>
        /// Posts K93. It reads one 550 total into ll, sums the six 71x readings x1 to x6 into lm,
        /// and computes a single wsp from them for all six ZSN calls.
        /// </summary>
        public void A03()
        {

            ZSINIT("id_users", aaa);
            ZSINIT("id_ks_oddzial", o);

            ZSINIT("sdowo", "K93");
            ZSINIT("opis", "rozl. k.zarzadu");

            ll = ZSO("sw", "550", "");
            x1 = ZSO("hw", "711........", "1|3");
            x2 = ZSO("hw", "712........", "1|3");
            x3 = ZSO("hw", "713........", "1|3");
            x4 = ZSO("hw", "715........", "1|3");
            x5 = ZSO("hw", "716", "1|3");
            x6 = ZSO("hw", "718", "1|3");
            lm = x1 + x2 + x3 + x4 + x5 + x6;

            // Only the first ZSN call passes true as the eighth argument, and only the last passes
            // true as the ninth. Adding or reordering the calls moves those flags.
            wsp = ZSWSP(ll, lm);
            ZSN("hw", "711xxxxxxxx", "1|3", 1, "711xxxxxxxx2", 2, "550999", true, false);
            ZSN("hw", "712xxxxxxxx", "1|3", 1, "712xxxxxxxx2", 2, "550999", false, false);
            ZSN("hw", "713xxxxxxxx", "1|3", 1, "713xxxxxxxx2", 2, "550999", false, false);
            ZSN("hw", "715xxxxxxxx", "1|3", 1, "715xxxxxxxx2", 2, "550999", false, false);
            ZSN("hw", "716", "1|3", 1, "7162", 2, "550999", false, false);
            ZSN("hw", "718", "1|3", 1, "7182", 2, "550999", false, true);

        }


        /// <summary>
        /// Posts K94 by moving each 50x or 53x account into its 71x target. It opens with ZSPRT and
        /// continues with plain ZSP calls.
        /// </summary>
        public void A04()
        {

            ZSINIT("id_users", aaa);
            ZSINIT("id_ks_oddzial", o);

            ZSINIT("sdowo", "K94");
            ZSINIT("opis", "przen.kosztow");

            ZSPRT("sw", "501xxxxxxxx", "", 1, "711xxxxxxxx1", 2, "501xxxxxxxx999");
            ZSP("sw", "502xxxxxxxx", "", 1, "712xxxxxxxx1", 2, "502xxxxxxxx999");
            ZSP("sw", "503xxxxxxxx", "", 1, "713xxxxxxxx1", 2, "503xxxxxxxx999");
            ZSP("sw", "531", "", 1, "7161", 2, "531999");
            ZSP("sw", "505xxxxxxxx", "", 1, "715xxxxxxxx1", 2, "505xxxxxxxx999");
            ZSP("sw", "535", "", 1, "7181", 2, "535999");

            ZSP("sw", "532", "", 1, "7153", 2, "532999");
            ZSP("sw", "504xxxxxxxx", "", 1, "714xxxxxxxx1", 2, "504xxxxxxxx999");
            ZSP("sw", "507xxxxx", "", 1, "717xxxxx1", 2, "507xxxxx999");

            ZSP("sw", "539", "", 1, "7191", 2, "539999");

        }

        /// <summary>
        /// Sets "sdowo" to K99 and runs the database function koszt.zamkniecie for :rok and :ksiegi
        /// inside one progress bracket.
        /// </summary>
        public void A10()
        {

            // start za dany rok i miesiac

            ProgressStart();

            ZSINIT("id_users", aaa);
            ZSINIT("id_ks_oddzial", o);

            ZSINIT("sdowo", "K99");

            SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)", 0
                         );
            SqlOpenDml();

            ProgressStop();

        }

        

        /// <summary>
        /// Calls modulf1.rmk with the posting period (r, m), the books (k) and the calendar period
        /// (rk, mk). The 'PK' type and a null bigint are fixed in the SQL text. Parameters are
        /// bound by name, so rk can be added after mk.
        /// </summary>
        public void A88()
        {
            ProgressStart();

            SqlSetCommand(" select  modulf1.rmk(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint,'PK'::varchar,null::bigint)", 0);


            SqlAddParameter<Int16>("r", rok);
            SqlAddParameter<Int16>("m", mc);
            SqlAddParameter("k", ksiegi);

            SqlAddParameter<Int16>("mk", mcKal);
            SqlAddParameter<Int16>("rk", rokKal);

            SqlOpenDml();

   
            ProgressStop();
        }

        /// <summary>
        /// Asks for a document symbol. "Cancel" skips all deletion, but the grid is still
        /// refreshed. An empty answer deletes all five cost symbols for aaa.
        /// </summary>
        public void A40()
        {


            ZSINIT("id_users", aaa);
            ZSINIT("id_ks_oddzial", o);

            x = ""; x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");
            if (!(x == "Cancel"))
            {

                if (IsEmpty(x))
                {

                    ProgressStart();

                    ZSDELSD(aaa, "K91");
                    ZSDELSD(aaa, "K92");
                    ZSDELSD(aaa, "K93");
                    ZSDELSD(aaa, "K94");
                    ZSDELSD(aaa, "K99");

                    ProgressStop();

                    sm = "Wszystkie dowody kosztowe zostały skasowane";

                    ShowM(sm, "Komunikat", 0);

                }
                else
                {
                    if (!IsEmpty(x) && x != "Cancel")
                    {
                        y = Trim(x);
                        // Wrapping both the list and the trimmed input in commas gives only exact
                        // matches. For " K92 ", y becomes "K92" and ",K92," is found. "K9" gives
                        // ",K9,", which is not in the list, so it is refused.
                        g = Contains(",K91,K92,K93,K94,K99,", "," + y + ",");

                        if (g)
                        {

                            ProgressStart();

                            ZSDELSD(aaa, y);

                            ProgressStop();

                            sm = "Dowody sd= " + y + " zostały skasowane";

                            ShowM(sm, "Komunikat", 0);

                        }
                        else
                        {
                            ShowM("Kasować można tylko dokumenty kosztowe", "Księgowość", 0, 2);

                        }
                    }
                }

            }

            GridRefreshForm("Księgowość", "KR01");

        }

        /// <summary>
        /// Nothing is prepared here, so every field the methods use gets its value from the calling
        /// code or from A00.
        /// </summary>
        public override void Init()
        {
        }
        }
}
