/*
 * A01, A04, A06, A09 and A11 each run the DR01BSR algorithm with their own number; A32 refreshes
 * the DR01PRIROLIO grid and then hides columns and sets status-bar combos from view values.
 */
namespace QualaTro.Algor.B1.AvBudzetowanie
{
    public class DR01PRIROLIO : AlgorBase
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
            GridRefresh("DR01PRIROLIO");

            // The first element of mag_k, with false as the Coalesce fallback, decides the hiding
            // of both columns below.
            TMIHide = (object[])ReadView("mag_k");
            HideColumn("id_mg_magazyny", Coalesce(TMIHide[0], false));

            HideColumn("id_mg_slin", Coalesce(TMIHide[0], false));

            GridSetComboSelectPanel("DR01PRIROLIO", "id_mg_magazyny");           // Combo na pasek statusu (poza kolumną)

            // TMIHide is reused and now holds rodz_k, which drives only the rodzaj column.
            TMIHide = (object[])ReadView("rodz_k");
            HideColumn("rodzaj", Coalesce(TMIHide[0], false));

            GridSetComboSelectPanel("DR01PRIROLIO", "rodzaj");           // Combo na pasek statusu (poza kolumną)
        }
    }
}
