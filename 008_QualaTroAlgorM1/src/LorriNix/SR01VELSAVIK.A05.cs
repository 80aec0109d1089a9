/*
 * Reads the current SR01 id, fetches a comma-separated result for it from a database function,
 * copies its non-empty parts into form fields, then chains to algorithm 41.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LorriNix
{
    public partial class SR01VELSAVIK : AlgorBase
    {
        public void A05() /* Faktury  */
        {
            TS = ReadFieldPanel(new[] { "SR01", "id" });
            SqlSetCommand(" SELECT mg.faktury_kor_kurs(:id_d::bigint) ", 0);
            SqlAddParameter("id_d", TS[0]);
            SqlOpenQuery(0);
            dynamic[] TA0 = ReadSelect(0);
            if (TA0[0] != "")
            {
                c = ",";
                // Element 0 is skipped; elements 1 to 5 go to fields, and an empty element leaves
                // its field unchanged.
                M = SplitToTabl(TA0[0], ",");
                if (M[1] != "") SaveField("id_ks_waluta", M[1]);
                if (M[2] != "") SaveField("data_kurs", M[2]);
                if (M[3] != "") SaveField("nr_tabeli", M[3]);
                if (M[4] != "") SaveField("kurs", M[4]);
                if (M[5] != "") SaveField("id_projekt", M[5]);
            }  
            // Runs even when the query result is empty.
            RunAlgor("SR01VELSAVIK", 41);
        }
    }
}
