/*
 * Exposes entry points that each forward to the DR01BSR routine with a fixed number, plus a grid
 * setup step that refreshes the DR01BSM grid and sets column visibility from flags read from two
 * views.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.B1.AvBudzetowanie
{
    public class DR01BSM : AlgorBase 
    {
        public void A01()
        {
            RunAlgor("DR01BSR", 1);
        }
        public void A04()
        {
            RunAlgor("DR01BSR", 4);
        }
        public void A06()
        {
            RunAlgor("DR01BSR", 6);
        }
        public void A09()
        {
            RunAlgor("DR01BSR", 9);
        }
        public void A11()
        {
            RunAlgor("DR01BSR", 11);
        }
        public void A32()
        {
            GridRefresh("DR01BSM");
            TMIHide = (object[])ReadView("mag_m");

            // Only the first element of the view result is used, and a null there becomes false;
            // both columns share that one flag.
            HideColumn("id_mg_magazyny", Coalesce(TMIHide[0], false));
            HideColumn("id_mg_slin", Coalesce(TMIHide[0], false));
            GridSetComboSelectPanel("DR01BSM", "id_mg_magazyny");
            TMIHide = (object[])ReadView("rodz_m");
            HideColumn("rodzaj", Coalesce(TMIHide[0], false));
            GridSetComboSelectPanel("DR01BSM", "rodzaj");
        }
        
    }
}
