/*
 * Handlers for a cash-report form and its position grid that read the current master or grid row,
 * query the database through command slot 0 and report through ShowM. A02 works on the master row,
 * while A04, A05 and A06 run the COMBOSUB application algorithm. A04 and A06 refuse the action by
 * setting result to false with a message, passing intermediate rows through the shared fields R,
 * T, T6, TZap and TZapW.
 */
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public partial class KR04RAP : AlgorBase
    {
        public void A02()
        {
            R = (object[])ReadFieldMaster(new string[] { "id" });

            SqlSetCommand
                    (
                    " SELECT modulf1.saldo_rapkasa(rok,mc,ksiegi,rok_kal,mc_kal,id_sl_kasa),modulf1.roznice_kasa_ver1(id::bigint) FROM ks_kasa WHERE id=:_id"
                    , 0
                    );
            SqlAddParameterT<long>("_id", R[0]);
            SqlOpenQuery(0, null);
            T = (object[])ReadSelect(0);
            // Only the second selected column is checked and shown, and only when it is non-empty;
            // the first column is read but not used here.
            if (!IsEmpty(T[0 + 1]))
            {
                ShowM(T[0 + 1], "Komunikat", (int)EdenMessageType.BlackList, 2);
            }
            GridRefresh("KR04", R[0]);
            GridRefresh("KR04");
        }

        public void A04()
        {
            dynamic[] arrbloka = ReadFieldMaster2(new string[] { "bloka" });

            // No return follows, so for WPK COMBOSUB still runs after this refusal.
            if (arrbloka[0])
            {
                ShowM("W zablokowanym raporcie kasowym nie można dopisywać pozycji", "Komunikat", (int)EdenMessageType.BlackList, 2);
                result = false;
            }
            if (IdFirm() == "WPK") // Zachowanie kompatybilności z Krasnalem
            {

                RunAlgor("COMBOSUB", (int)EdenAlgorType.Apl);
            }

        }

        public void A05()
        {
            RunAlgor("COMBOSUB", (int)EdenAlgorType.Apl);
        }

        public void A06()
        {
            RunAlgor("COMBOSUB", (int)EdenAlgorType.Apl);
            T = (object[])ReadField(new string[] { "id" });

            SqlSetCommand
                    (
                    " SELECT lp_dz is not null FROM ks_kasa_poz WHERE id = :_id"
                    , 0
                    );
            SqlAddParameterT<long>("_id", T[0]);
            SqlOpenQuery(0, null);
            T6 = (object[])ReadSelect(0);
            // The query yields true when the position already has an lp_dz value.
            if (T6[0 + 0])
            {
                ShowM("Blokada Lp dziennika", "Komunikat", (int)EdenMessageType.BlackList, 2);
                result = false;
            }

            TZap = (object[])ReadField(new string[] { "id" });

            // coalesce turns a missing maximum into 0, and union merges equal rows. For example,
            // maxima of 5 and 5 give one row and a sum of 5, while no linked rows in either table
            // give 0 and pass the check.
            SqlSetCommand
                    (
                    "SELECT sum(coalesce(numer, 0)) FROM (select max(numer) as numer " +
                        "FROM mg_velsavik WHERE id_ks_kasa_poz = :idy "+
                    "union select max(nr_faktury) as numer FROM mg_sprzedaz " +
                        "WHERE id_ks_kasa_poz =:idy )aa "
                    , 0
                    );
            SqlAddParameterT<long>("idy", TZap[0]);
            SqlOpenQuery(0, null);
            TZapW = (object[])ReadSelect(0);
            // This runs regardless of the lp_dz check, so both messages can appear.
            if (!(TZapW[0] == 0))
            {
                ShowM("Tej pozycji nie można poprawiać w raporcie kasowym", "Komunikat", (int)EdenMessageType.BlackList, 2);
                
                result = false;
            }
        }
    }
}
