
/*
    Module    : P1
    Folder    : GalroNix
*/
namespace QualaTro.Algor.P1.GalroNix
{
    public class PN03SKONTA : AlgorBase
    {
        // GridRefresh
        public void A01() 
        {
            GridRefresh("PN03SKONTA");
        }

        public void A02()
        {
            T = ReadField("id");
            // Refreshes the grid named by MasterPanelName, passing this record's id, whereas A01
            // refreshes PN03SKONTA with no id.
            pn = MasterPanelName();
            GridRefresh(pn, T[0]);
        }
    }
}
