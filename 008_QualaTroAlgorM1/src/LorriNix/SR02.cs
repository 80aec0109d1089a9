/*
 * A06 and A11 read the nr_paragonu field and, when its first value is above zero, show a message
 * and set result to false, refusing edits or deletion; A30 looks up the warehouse from the SR02
 * toolbar's register, then its id_mg_aslin, and saves both to the view.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LorriNix
{
    public class SR02 : AlgorBase
    {
        #region  Wydruk

        public void A06()
        {
            TId = (object[])ReadField2("nr_paragonu");
            if (TId[0] > 0)
            {
                ShowM("Po wydrukowaniu paragonu nie można poprawiać!", "Sprzedaż", 0, 3);
                result = false;
                return;
            }
        }

        #endregion

        #region  Anulowanie

        public void A11()
        {
            TId = (object[])ReadField2("nr_paragonu");
            if (TId[0] > 0)
            {
                ShowM("Po wydrukowaniu paragonu nie można kasować!", "Sprzedaż", 0, 3);
                result = false;
                return;
            }
        }

        #endregion

        #region  Inicjacja dokumentu

        public void A30()
        {
            Tid_mg_magazyny = GetDTP("mg_rejestry", GetToolStripValue("SR02", "SR02_id_mg_rejestry"), "id_mg_magazyny");
            // Uses the warehouse id found by the previous lookup, so this step must follow it.
            Tid_mg_aslin = GetDTP("mg_magazyny", Tid_mg_magazyny[0], "id_mg_aslin");
            SaveView(":SR02VELSAVIK.id_mg_aslin", Tid_mg_aslin[0]);
            SaveView(":id_mg_magazyny", Tid_mg_magazyny[0]);
        }

        #endregion
    }
}
