/*
 * Two report steps each pass thirteen values built by Tabl to DTVDru under the name tp; A03 also
 * sets b and afterwards calls DTVRemove on SUM.
 */
using QualaTro.Algor;


namespace QualaTro.Report.F1.RozStrukturyCzasowe
{
    /// <summary>Rozkład struktury czasowej (ew. rozkład czasu)</summary>
    public partial class CZASOWEKONTR : ReportBase
    {
        public void A03()
        {
            b = true;
            tp = Tabl(1, 2, -1, -1, -1, 3, 4, 5, 6, 7, 8, 9, 10);
            DTVDru("SUM", "p13", "tp");
            DTVRemove("SUM");
        }

        public void A04()
        {
            // Unlike A03, the first value here is -1 and the numbering starts at 1 in the second
            // value, so each following value is one lower.
            tp = Tabl(-1, 1, -1, -1, -1, 2, 3, 4, 5, 6, 7, 8, 9);
            DTVDru("OGOLEM", "p09", "tp");
        }
    }
}
