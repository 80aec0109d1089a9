/*
 * Prepares the BKR01WDRU report: picks the record to print, resets its counters and totals, then
 * sets header, footer and sort tables.
 */
#region
using QualaTro.Algor;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;

#endregion

namespace QualaTro.Report.F1.KsDokKsiegoweWal
{
    public partial class BKR01WDRU : ReportBase
    {
        public void A00 ()
        {
            pn = PanelName(); TID = ReadField("id"); st = GridSelRow();
            // With no grid row selected, the first id read from the field is used instead.
            if (IsEmpty(st)) st = ToString(TID[0]);
            PartAdd (true);
            d_old = "---"; il_s = 1; d_ks = ""; sum = 0; fl = true; sd = ""; ndowo = 0; 
            // Both totals tables start as four zero decimals.
            tobr = Tabl (ToDecimal(0m), ToDecimal(0m), ToDecimal(0m), ToDecimal(0m)); tobrp = Tabl (ToDecimal(0m), ToDecimal(0m), ToDecimal(0m), ToDecimal(0m)); raport = "BKR01WDRU";
            A90 (); Header (raport, 91); Footer (raport, 92);
            TOrder = Tabl (23); TKumul = Tabl (5);
            SqlSorti ("t", TOrder, TKumul);
        }
    }
}
