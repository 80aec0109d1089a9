/*
 * Refreshes the grid, then shows or hides columns according to the first element of arrays read
 * from two views.
 */
namespace QualaTro.Algor.B1.AvBudzetowanie
{
    public class DR01DP : AlgorBase
    {
        public void A32()
        {
            GridRefresh("DR01DP");
            TMIHide = (object[])ReadView("mag_p");
            HideColumn("id_mg_magazyny", Coalesce(TMIHide[0], false));
            // Both of these columns follow the same first element of the mag_p result.
            HideColumn("id_mg_slin", Coalesce(TMIHide[0], false));

            TMIHide = (object[])ReadView("rodz_p");
            HideColumn("rodzaj", Coalesce(TMIHide[0], false));
        }
    }
}
