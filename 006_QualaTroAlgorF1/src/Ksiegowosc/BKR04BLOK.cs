/*
 * Toggles the bloka flag on the ks_kasa row matching the current record's id, refusing when
 * IsRowLocked returns a user or RMArchiw returns true for the rok/mc month, then refreshes grid
 * KR04 at that id.
 */
using System.Windows.Forms;
using QualaTro;
namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKR04BLOK : QualaTro.Algor.AlgorBase
    {
        public void A00()
        {
            user = IsRowLocked();
            if (!IsEmpty(user))
            {
                ShowM("Rekord zablokowany przez innego użytkownika", "Komunikat");
                return;
            }
            r = ToInt(rokKal);
            m = ToInt(mcKal);
            _r = ToInt(rok);
            _m = ToInt(mc);
            TN = RMArchiw("F1", _r, _m);
            if (TN)
            {
                ShowM("W archiwalnych miesiącach nie można blokować ani odblokowywać raportów kasowych", "Kasa");
                return;
            }
            T = ReadField("id");
            SqlSetCommand(" SELECT id, bloka FROM ks_kasa WHERE id = :_id::int8 ");
            SqlAddParameterT<long>("_id", T[0]);
            SqlOpenQuery();
            TGrid = ReadSelect();
            // When the SELECT finds no row, nothing is updated or refreshed.
            if (IsSelect)
            {
                // TGrid[1] is the bloka column from the select, and p1 is its negation: true
                // becomes false, false becomes true.
                if (TGrid[1])
                {
                    p1 = false;
                }
                else
                {
                    p1 = true;
                }
                SqlSetCommand(" UPDATE ks_kasa SET bloka=:p1 WHERE id = :_id::int8 ");
                SqlAddParameterT<long>("_id", T[0]);
                SqlAddParameter("p1",p1);
                SqlOpenDml();
                
                GridRefresh("KR04", T[0]);
            }
        }
    }
}
