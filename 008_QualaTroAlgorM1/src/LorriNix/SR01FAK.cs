/*
 * A shared flag tracks whether the panel was just opened: A01 sets it after running a search, A02
 * clears it and refreshes SR01, and A13 refreshes SR01FAK only when the flag is already false and
 * the combo is CBSR01FAK.
 */
namespace QualaTro.Algor.M1.LorriNix
{
    using QualaTro.Algor;

    public class SR01FAK : AlgorBase
    {
        private dynamic open_panel_sr01fak;

        public void A00()
        {
            this.SetToolStripValue("SR01FAK_find", "");
            this.SetToolStripValue("SR01FAK_findwys", "");
            this.SetToolStripIndex(0, 4, 9);
        }

        public void A01()
        {
            this.SetToolStripValue("SR01FAK_find", "");
            this.SetToolStripValue("SR01FAK_findwys", "");
            this.find = this.GetToolStripValue("SR01FAK", "SR01FAK_find");
            this.findwys = this.GetToolStripValue("SR01FAK", "SR01FAK_findwys");
            // The find value wins; findwys is searched only when find is empty, and neither search
            // runs if both are empty.
            if (Length(this.find) > 0)
            {
                this.RunAlgor("SR01FAK_find", 5);
            }
            else if (Length(this.findwys) > 0)
            {
                this.RunAlgor("SR01FAK_findwys", 5);
            }
            open_panel_sr01fak = true;
        }

        public void A02()
        {
            this.open_panel_sr01fak = false;
            this.GridRefresh("SR01");
        }

        public void A13()
        {
            // The first A13 after A01 skips the refresh but resets the flag, so a later call can
            // refresh.
            if (open_panel_sr01fak == false && this.Combo == "CBSR01FAK")
            {
                this.GridRefresh("SR01FAK");
            }

            open_panel_sr01fak = false;
        }
    }
}
