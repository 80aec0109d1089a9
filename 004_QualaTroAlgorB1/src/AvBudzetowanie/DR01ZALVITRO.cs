/*
 * Forwards numbered entry points to the shared DR01BSR algorithm and, in A32, refreshes the
 * DR01ZALVITRO grid, hiding warehouse and kind columns by flags read from views.
 */
namespace QualaTro.Algor.B1.AvBudzetowanie
{
    public class DR01ZALVITRO : AlgorBase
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
            GridRefresh("DR01ZALVITRO");
            TMIHide = ReadView("mag_e");
            // The first value read from mag_e decides both warehouse columns; a null becomes
            // false, so they stay visible.
            HideColumn("id_mg_magazyny", Coalesce(TMIHide[0], false));
            HideColumn("id_mg_slin", Coalesce(TMIHide[0], false));
            GridSetComboSelectPanel("DR01ZALVITRO", "id_mg_magazyny");
            TMIHide = ReadView("rodz_e");
            HideColumn("rodzaj", Coalesce(TMIHide[0], false));
            GridSetComboSelectPanel("DR01ZALVITRO", "rodzaj");
        }
    }
}
