
/*
 * Five handlers each run the "DR01BSR" algorithm with their own fixed number, while A32 refreshes
 * the DR01BSP grid, hides columns according to flags read from two views, and then sets combo
 * select panels.
 */
namespace QualaTro.Algor.B1.AvBudzetowanie
{
    public class DR01BSP : AlgorBase
    {
        public void A01()
        {
        	RunAlgor("DR01BSR",1);
        }
        public void A04()
        {
        	RunAlgor("DR01BSR",4);
        }
        public void A06()
        {
        	RunAlgor("DR01BSR",6);
        }
        public void A09()
        {
        	RunAlgor("DR01BSR",9);
        }
        public void A11()
        {
        	RunAlgor("DR01BSR",11);
        }
        public void A32()
        {
        	GridRefresh("DR01BSP");
        	TMIHide=(object[])ReadView("mag_p");
        	// Only the first element read from "mag_p" decides visibility, with false as the
        	// Coalesce fallback, and it hides both columns.
        	HideColumn("id_mg_magazyny", Coalesce(TMIHide[0], false));
        	HideColumn("id_mg_slin", Coalesce(TMIHide[0], false));
        	GridSetComboSelectPanel("DR01BSP","id_mg_magazyny");

        	// TMIHide is reused, so the "mag_p" flag is overwritten here.
        	TMIHide=(object[])ReadView("rodz_p");
        	HideColumn("rodzaj", Coalesce(TMIHide[0], false));
        	GridSetComboSelectPanel("DR01BSP","rodzaj");
        }
    }
}
