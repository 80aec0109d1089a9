/*
 * Recalculates an offer row in kraty.kro_zlec, taken from the PRR01 panel or from the master
 * record of another panel. It first stops if another user holds a lock on that row. A cancelled
 * offer (status -1) is refused. An offer in progress (status 1) gets only its prices, validation
 * and minimum price recomputed. Any other status goes through a full rebuild, calculation, pricing
 * and warning step. Every SQL step follows the same pattern on one shared command: set the text,
 * add parameters, then open it as DML or as a query read back with ReadSelect.
 */
using System.Data.SqlTypes;
using System.Linq;
using System.Windows.Forms;
namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class PRR01OBLKM : AlgorBase
    {
        
        /// <summary>
        /// Holds the one-row result of kraty.cena_min. When its first value, coalesced to text,
        /// equals "true", the PRR01SPECCMIN panel is opened.
        /// </summary>
        private dynamic CMIN; 
        /// <summary>Algorytm wykonujący się na formularzu PRR01 </summary>
        /// <name>PRR01OBLKM</name>
        public void A00()
        {
            
                pn = PanelName();                               
                // Both branches read the same three fields, so T[0] is id, T[1] is status and T[2]
                // is typ_kalk whichever panel runs the algorithm.
                if (pn == "PRR01")
                {
                    T = ReadField(new string[] { "id", "status", "typ_kalk" });                    
                }
                else
                {
                    T = ReadFieldMaster(new string[] { "id", "status", "typ_kalk" });
                }
                
                // The lock check runs before the empty-id test. The exists query returns a single
                // boolean in LOCK[0]. It is true only when the row is locked under a different
                // user name, so the current user's own lock does not block recalculation.
                SqlSetCommand(" select exists (select id from iksys.locked_row where from_name='kraty.kro_zlec' and row_id=:_id and user_name<>current_user) ");
                SqlAddParameterT<long>("_id", T[0]);
                SqlOpenQuery();
                LOCK = (object[])ReadSelect();
                if (LOCK[0])
                {
                    ShowM("Oferta zablokowana przez innego użytkownika", "Kraty");
                    return;
                }
                // With an empty id, nothing further runs and no message is shown.
                if (!IsEmpty(T[0]))
                {
                if (T[1] == -1)
                {
                    ShowM("Oferta anulowana - nie można przeliczać", "Kraty");
                    return;
                }
                // For status 1, the rebuild step and Kalkulacja_OBLKM are skipped, and the method
                // returns after refreshing a smaller set of grids and counters.
                if (T[1]==1)
                {
                    ShowM("Oferta w realizacji - nastąpi przeliczenie tylko cen", "Kraty");
                    SqlSetCommand(" SELECT kraty.cena(:_id) ");
                    SqlAddParameterT<long>("_id", T[0]);
                    SqlOpenDml();
                    SqlSetCommand(" SELECT kraty.walidacja(id,'O'::text) from kraty.kro_zlec_spec where id_kro_zlec=:_id ");
                    SqlAddParameterT<long>("_id", T[0]);
                    SqlOpenDml();
                    SqlSetCommand(" SELECT kraty.walidacja_wynik(:_id,'O'::text) ");
                    SqlAddParameterT<long>("_id", T[0]);
                    SqlOpenDml();
                    // A typ_kalk of 3 skips the minimum-price check. A null typ_kalk coalesces to
                    // 0, so it is still checked.
                    if (Coalesce(T[2], 0) != 3)
                    {
                        SqlSetCommand(" SELECT kraty.cena_min(:_id) ");
                        SqlAddParameterT<long>("_id", T[0]);
                        SqlOpenQuery();
                        CMIN = (object[])ReadSelect();
                        if (Coalesce(CMIN[0], "") == "true")
                        {
                            ShowPanel("PRR01SPECCMIN", "");
                        }
                    }
                    GridRefresh("PRR01", T[0]);
                    GridRefresh("PRR01SPEC");                                        
                    GridRefresh("PRR01SPEC2");
                    RefreshCounters("PRR01");
                    RefreshCounters("PRR01LM2");
                    RefreshCounters("PRR01SPEC2");
                    return;
                    
                }
                // The order matters here: rebuild, validate each spec row, calculate, summarise
                // the validation, then price. This way kraty.cena runs on the recalculated data.
                SqlSetCommand(" SELECT kraty.create_zlec_ceny_m_oz(:_id::bigint, 'O' :: text) ");
                SqlAddParameter("_id",T[0]);
                SqlOpenDml();
            GridRefresh("PRR01LM");
                SqlSetCommand(" SELECT kraty.walidacja(id,'O'::text) from kraty.kro_zlec_spec where id_kro_zlec=:_id ");
                SqlAddParameterT<long>("_id", T[0]);
                SqlOpenDml();
                Kalkulacja_OBLKM(T[0], true);
                SqlSetCommand(" SELECT kraty.walidacja_wynik(:_id,'O'::text) ");
                SqlAddParameterT<long>("_id", T[0]);
                SqlOpenDml();
                SqlSetCommand(" SELECT kraty.cena(:_id) ");
                SqlAddParameterT<long>("_id", T[0]);
                SqlOpenDml();
                if (Coalesce(T[2], 0) != 3)
                {
                    SqlSetCommand(" SELECT kraty.cena_min(:_id) ");
                    SqlAddParameterT<long>("_id", T[0]);
                    SqlOpenQuery();
                    CMIN = (object[])ReadSelect();
                    if (Coalesce(CMIN[0], "") == "true")
                    {
                        ShowPanel("PRR01SPECCMIN", "");
                   }
                    
                }
                
                // monit_oz returns text, and any non-empty value is shown in an 800 by 600 HTML
                // window titled Monit.
                SqlSetCommand(" SELECT kraty.monit_oz( :_id_kro_zlec :: bigint, 'O' :: text) ");
                SqlAddParameterT<long>("_id_kro_zlec", T[0]);
                SqlOpenQuery();
                KOM = (object[])ReadSelect();
                if (KOM[0]!="")
                {
                    ShowHtml(800, 600, "Monit", KOM[0]);
            
                }
            
                GridRefresh("PRR01", T[0]);
                GridRefresh("PRR01SPEC");
                GridRefresh("PRR01SPEC2");
                RefreshCounters("PRR01SPEC2");
                GridRefresh("PRR01DDP");
            GridRefresh("PRR01MM");
            RefreshCounters("PRR01MMO");
                GridRefresh("PRR01CM");
                RefreshCounters("PRR01CMO");
                GridRefresh("PRR01KP");
                RefreshCounters("PRR01KPO");
                GridRefresh("PRR01KL");
                RefreshCounters("PRR01KLO");
                GridRefresh("PRR01LM");
                GridRefresh("PRR01SPECDP");
                RefreshCounters("PRR01");
                RefreshCounters("PRR01LM2");
                // When the algorithm was started from a panel other than PRR01, PRR01LM2 is also
                // refreshed and its algorithm is run with argument 0.
                if (pn != "PRR01")
                {
                    GridRefresh("PRR01LM2");
                    RunAlgor("PRR01LM2", 0);
                }
                }
        
        }
    }
}
