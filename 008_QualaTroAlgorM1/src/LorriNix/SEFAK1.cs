/*
 * Sets which SEFAK1 columns, tabs and buttons are hidden from two toolbar values, the invoice type
 * and the invoice kind. A00 and A13 apply the same rules. A03 refreshes counters, and A31 and A32
 * set x1 to zero. The id_r, id_rej and x1 fields come from AlgorBase and are overwritten on each
 * call.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.M1.LorriNix {
    public class SEFAK1:AlgorBase {

        public void A00() {
            id_r=GetToolStripValue("SEFAK1","SEFAK1_invoice_type");
            // Type "F" shows invoicetypecode and hides creditnotetypecode, the three sign columns
            // and the SEFAK1K tabs. Any other value, empty included, flips each of these.
            if (id_r == "F") {
				HideColumn("SEFAK1","creditnotetypecode",true);
			    HideColumn("SEFAK1","invoicetypecode",false);
				HideColumn("SEFAK8","sign",true);
				HideColumn("SEFAK10","sign",true);
				HideColumn("SEFAK3","sign",true);
                HideTabs("SEFAK1K",true);
			}else{
				HideColumn("SEFAK1","invoicetypecode",true);
			    HideColumn("SEFAK1","creditnotetypecode",false);
				HideColumn("SEFAK8","sign",false);
				HideColumn("SEFAK10","sign",false);
				HideColumn("SEFAK3","sign",false);
                HideTabs("SEFAK1K",false);
			};
			id_rej=GetToolStripValue("SEFAK1","SEFAK1_invoice_kind");
			// Kind "Z" shows BSEFAK1D and hides BSEFAK1E, and any other kind reverses them, so
			// exactly one of the two is visible.
			if (id_rej == "Z") {
    			HideButton("BSEFAK1E",true);
    			HideButton("BSEFAK1D",false);
			}else{
    			HideButton("BSEFAK1E",false);
    			HideButton("BSEFAK1D",true);
			};
        }

        public void A03() {
             RefreshCounters();
        }

        /// <summary>
        /// A13 repeats A00 line for line, so an edit to one needs the same edit in the other.
        /// </summary>
        public void A13() {
            id_r=GetToolStripValue("SEFAK1","SEFAK1_invoice_type");
            if (id_r == "F") {
				HideColumn("SEFAK1","creditnotetypecode",true);
			    HideColumn("SEFAK1","invoicetypecode",false);
				HideColumn("SEFAK8","sign",true);
				HideColumn("SEFAK10","sign",true);
				HideColumn("SEFAK3","sign",true);
                HideTabs("SEFAK1K",true);
			}else{
				HideColumn("SEFAK1","invoicetypecode",true);
			    HideColumn("SEFAK1","creditnotetypecode",false);
				HideColumn("SEFAK8","sign",false);
				HideColumn("SEFAK10","sign",false);
				HideColumn("SEFAK3","sign",false);
                HideTabs("SEFAK1K",false);
			};
			id_rej=GetToolStripValue("SEFAK1","SEFAK1_invoice_kind");
			if (id_rej == "Z") {
    			HideButton("BSEFAK1E",true);
    			HideButton("BSEFAK1D",false);
			}else{
    			HideButton("BSEFAK1E",false);
    			HideButton("BSEFAK1D",true);
			};
        }

        public void A16() {
        }

        public void A31() {
            x1=0;
        }
        public void A32() {
            x1=0;
        }
    }
}
