/*
 * Handles actions on file annexes listed in the "GETANNEX" grid: showing, finding, scanning,
 * saving, editing, printing and deleting them. The selected row's id_file_annex picks the annex to
 * show, edit or print, while the name and read-only flag come from the grid's toolbar and
 * checkbox. Saving, editing and deleting refresh the grid afterwards.
 */
namespace QualaTro.Algor.A1.Administracja {
    using QualaTro.Algor;

    public class ZALACZNIKI : AlgorBase {
        private dynamic readonly2;
        public void A01() {
            // Assumes ReadField returns an object array whose first element is the selected row's
            // id.
            IDD = (object[])(ReadField("id_file_annex"));
            if (!IsEmpty(IDD[0])) {
                // Calls through dynamic are bound at run time, so a missing ShowFileAnnex raises a
                // RuntimeBinderException.
                dynamic ww = this;
                ww.ShowFileAnnex(IDD[0]);
            } 
        } 
        public void A02() {
            FindFileAnnex();
        } 
        public void A03() {
            MakeScanAnnex();
        } 
        public void A04() {
            readonly2 = GetCheckBoxValue("GETANNEX_readonly2");
            nazwa2 = GetToolStripValue("GETANNEX", "GETANNEX_nazwa2");
            dynamic ww = this;
            ww.SaveFileAnnex(nazwa2, readonly2);
            GridRefresh("GETANNEX");
        } 
        public void A05() {
            il = RecCount();
            // With zero records there is no row to edit, so nothing happens.
            if ((il) > (0)) {
                IDD = (object[])(ReadField("id_file_annex"));
                readonly2 = GetCheckBoxValue("GETANNEX_readonly2");
                nazwa2 = GetToolStripValue("GETANNEX", "GETANNEX_nazwa2");
                dynamic ww = this;
                ww.EditFileAnnex(IDD[0], nazwa2, readonly2);
                GridRefresh("GETANNEX");
            } 
        } 
        public void A06() {
            IDD = (object[])(ReadField("id_file_annex"));
            if (!IsEmpty(IDD[0])) {
                dynamic ww = this;
                ww.PrintFileAnnex(IDD[0]);
            } 
        } 
        public void A07() {
            il = RecCount();
            // Deletion and refresh are skipped when the grid has no records.
            if ((il) > (0)) {
                DeleteFileAnnex();
                GridRefresh("GETANNEX");
            } 
        } 
    } 
} 
