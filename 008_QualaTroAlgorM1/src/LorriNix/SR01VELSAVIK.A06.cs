/*
 * Checks whether a sale may still be edited: it loads the receipt, cash payment, block flag and
 * journal fields of the master's sale row, then shows a message and sets result to false for each
 * blocking condition.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LorriNix {
    public partial class SR01VELSAVIK : AlgorBase {
        public void A06() {
            TPa0 = ReadField2("nr_paragonu");
            TPa1 = ReadFieldMaster2("id");
            TPa1C = Tabl(0);
            TPa1 = CoalesceT(TPa1, TPa1C);
            // The column order sets the indexes read below: 0 receipt number, 1 cash position, 2
            // block flag, 3 journal entry.
            SqlSetCommand(" SELECT nr_paragonu, id_ks_kasa_poz, bloka,lp_dz FROM mg_sprzedaz WHERE id=:id_d ", 0);
            SqlAddParameter("id_d", TPa1[0]);
            SqlOpenQuery(0, null);
            TPa2 = ReadSelect(0);
            if (IsSelect) {
                TPa2C = Tabl(0, 0, false, 0);
                TPa2 = CoalesceT(TPa2, TPa2C);
                // Only this check returns at once; the later ones all run, so several messages can
                // appear.
                if (TPa2[3] > 0) {
                    ShowM("Faktura zablokowana LP dziennika !", "Sprzedaż", 0, 3);
                    result = false;
                    return;
                }
                // A receipt number on either the form or the stored row blocks editing.
                if (TPa0[0] > 0 || TPa2[0] > 0) {
                    ShowM("Po wydrukowaniu paragonu nie można poprawiać!", "Sprzedaż", 0, 3);
                    result = false;
                }
                if (TPa2[1] > 0) {
                    ShowM("Po wykonaniu zapłaty do kasy nie można poprawiać", "Sprzedaz", 0, 3);
                    result = false;
                }
                if (TPa2[2] == true) {
                    ShowM("Faktura zablokowana, nie można poprawiać !", "Sprzedaż", 0, 3);
                    result = false;
                }
            }
        }
    }
}
