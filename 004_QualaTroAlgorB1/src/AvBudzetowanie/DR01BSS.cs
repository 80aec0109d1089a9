/*
 * Numbered actions pass "DR01BSR" and a fixed number to RunAlgor, while A32 refreshes the DR01BSS
 * grid and then hides columns according to flags read from views.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.B1.AvBudzetowanie
{
    public class DR01BSS : AlgorBase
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
            GridRefresh("DR01BSS");
            TMIHide = (object[])ReadView("mag_s");
            // Both columns follow the first value of "mag_s", and Coalesce turns a null flag into
            // false.
            HideColumn("id_mg_magazyny", Coalesce(TMIHide[0], false));
            HideColumn("id_mg_slin", Coalesce(TMIHide[0], false));
            GridSetComboSelectPanel("DR01BSS", "id_mg_magazyny");
            // TMIHide is overwritten here, so the "mag_s" values must be used before this read.
            TMIHide = (object[])ReadView("rodz_s");
            HideColumn("rodzaj", Coalesce(TMIHide[0], false));
            GridSetComboSelectPanel("DR01BSS", "rodzaj");
        }
    }
}
