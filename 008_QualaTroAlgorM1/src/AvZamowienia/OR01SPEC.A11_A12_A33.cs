/*
 * A11 rejects changes to an order line when the master status is -1 or a mg_velsavik_pozycje row
 * already references it; A12 drops the line from Rpoz, re-sums Rzam and reloads both tables; A33
 * follows A01 with A41 and A40 when no id is read.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.AvZamowienia
{
    public partial class OR01SPEC : AlgorBase
    {
        // ================================================= A11 ===========================================
        /*
         * Sprawdzić duplikat
         * Czy zamowienie nie jest juz wyslane?
         */
        public void A11()
        {
            // Set before the status check, so it stays true even on the early return.
            delete = true;
            Rpoz = ReadField("id");
            TStatus = ReadFieldMaster2("status");
            if (TStatus[0] == -1)
            {
                result = false;
                return;
            }
            T = ReadField("id");
            // EXISTS yields one boolean, so N[0] is true if any row references this id.
            SqlSetCommand(" SELECT exists (select 1 from mg_velsavik_pozycje where id_mg_zam_wlasne_poz=:id_zam) ", 0);
            SqlAddParameterT<long>("id_zam", T[0]);
            SqlOpenQuery(0, null);
            N = ReadSelect(0);
            // Otherwise result keeps whatever value it had before A11 ran.
            if (N[0])
            {
                result = false; // nie zezwala na modyfikację
            }
        }
        // ================================================= A12 ===========================================
        /*
         * usunięcie rekordów początkowych poz i zam
         */
        public void A12()
        {
            {
                DTVRemove("Rpoz", ToString(Rpoz[0]));
                DTVSum("Rpoz", "Rzam", "zamowienie");
                iRec = PosCP(0);
                // With more than one record a current id is read again; otherwise Tpoz is built
                // for key "-1".
                if (iRec > 1) {
                    Rpoz = ReadField("id");
                    Tpoz = DTVTabl("Rpoz", ToString(Rpoz[0]));
                }
                else {
                    Tpoz = DTVTabl("Rpoz", "-1");
                }
                Tzam = DTVTabl("Rzam", "zamowienie");
                RefreshCounters("OR01");
                RefreshCounters("OR01SPEC");
                // A40 runs only once no positions remain after the removal.
                if (TablCount(Tpoz) == 0) {
                    A40();
                }
            }
        }
        // ================================================= A33 ===========================================
        /*
         * Weryfikacja empty fache kantor
         */
        public void A33()
        {
            A01();
            EX = ReadField("id");
            if (IsEmpty(EX[0]))
            {
                A41();
                A40();
            }
        }
    }
}
