/*
 * Guards a sales line-item grid by vetoing adding, editing or deleting items once the master's
 * nr_paragonu is above zero, showing a message and setting result to false. Other hooks refresh
 * the SR02 and SR02POZ counters, and A10 also refreshes the SR02POZ grid when the NOTICE2 view
 * value says so.
 */
namespace QualaTro.Algor.M1.LorriNix
{
    using System.Windows.Forms;

    using QualaTro.Algor;

    public class SR02POZ : Algor.AlgorBase
    {
        public void A04()
        {
            TId = ReadFieldMaster2(new string[] { "nr_paragonu" });
            // A zero or negative receipt number leaves result unchanged, so the add goes ahead.
            if (TId[0] > 0)
            {
                ShowM("Po wydrukowaniu paragonu nie można dodawać pozycji!", "Sprzedaż", 0, 3);
                this.result = false;
            }
        }

        public void A05()
        {
            RefreshCounters("SR02");
            RefreshCounters("SR02POZ");
        }

        public void A06()
        {
            TId = ReadFieldMaster2(new string[] { "nr_paragonu" });
            if (TId[0] > 0)
            {
                ShowM("Po wydrukowaniu paragonu nie można poprawiać pozycji!", "Sprzedaż", 0, 3);
                this.result = false;
            }
        }

        public void A09()
        {
            SaveView(":NOTICE2", "");
        }

        public void A10()
        {
            RefreshCounters("SR02");
            RefreshCounters("SR02POZ");
            TNOTICE = ReadView("NOTICE2");

            // Trimming means padded text still matches; any other value skips only the grid
            // refresh, since counters were already refreshed above.
            if (Trim(TNOTICE[0]) == "korekta_ilosci")
            {
                GridRefresh("SR02POZ");
            }
        }

        public void A11()
        {
            TId = ReadFieldMaster2(new string[] { "nr_paragonu" });
            if (TId[0] > 0)
            {
                ShowM("Po wydrukowaniu paragonu nie można kasować pozycji!", "Sprzedaż", 0, 3);
                this.result = false;
            }
        }

        public void A12()
        {
            RefreshCounters("SR02");
            RefreshCounters("SR02POZ");
        }
    }
}
