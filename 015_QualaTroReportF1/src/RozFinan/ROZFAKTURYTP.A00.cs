/*
 * Prepares report state in a fixed order. It defaults the selection flags and the label taken from
 * zl_ak, sets the column keys and runs an algorithm step. It then hides columns, zeroes the
 * counters and tables, writes the header, and sorts table "t" by the order from Tabl(13).
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozFinan
{
    public partial class ROZFAKTURYTP : ReportBase
    {
        public void A00()
        {
            selekcja = true;
            // An empty zl_ak becomes "A". Any value other than "Z" gives "Akwiz." and 4, while "Z"
            // gives "Zlec." and 12.
            zl_ak = IsEmpty(zl_ak) ? "A" : zl_ak;
            c_za = (zl_ak == "Z") ? "Zlec." : "Akwiz.";
            i_za = (zl_ak == "Z") ? 12 : 4;
            colp = true;
            p_1 = "p01";
            syntet = IsEmpty(syntet) ? false : syntet;
            syntet_tp = IsEmpty(syntet_tp) ? false : syntet_tp;
            syntet_tp = false;
            p02 = "p02";
            p03 = "p03";
            
            if (syntet && sortg == "2")
            {
                p02 = "p32";
                p03 = "p33";
            }            
            p02 = "p32";
            p03 = "p33";
            // p02 and p03 hold "p32" and "p33" when RunAlgor runs.
            RunAlgor(raportShort, 90);

            // Columns 1, 2 and 4 are hidden under both the "p" and "P" prefixes.
            this.ColumnHide("p", 1);
            this.ColumnHide("p", 2);
            this.ColumnHide("p", 4);

            this.ColumnHide("P", 1);
            this.ColumnHide("P", 2);
            this.ColumnHide("P", 4);
            
            fl_nag = false;
            lp_2 = 0;
            lp_3 = 0;
            lp_4 = 0;
            lp_5 = 0;
          
            // The counters and all seven tables are zeroed before the header is written and rows
            // are sorted.
            t2 = SqlZerujT(t2);
            t3n = SqlZerujT(t3n);
            t4n = SqlZerujT(t4n);
            t5n = SqlZerujT(t5n);
            t3z = SqlZerujT(t3z);
            t4z = SqlZerujT(t4z);
            t5z = SqlZerujT(t5z);

            nz = "";
            Header(raportShort, 91);
            TOrder = Tabl(13);
            // Only when syntet is true does SqlSorti get the extra argument 11.
            if (syntet)
            {
                SqlSorti("t", TOrder, TKumul,11);
                
            }
            else
            {
                SqlSorti("t", TOrder, TKumul);
            }
            
            
        }
    }
}
