/*
 * Refreshes the DR01DO grid, then hides columns using the first element of the arrays read from
 * views "mag_o" and "rodz_o", with false as the fallback.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.B1.AvBudzetowanie
{
    public class DR01DO : AlgorBase
    {
        /// <summary>
        /// Ukrycie pol niezwiązanych z trybem grupowania w raporcie
        /// </summary>
        public void A32()
        {
            GridRefresh("DR01DO");


            TMIHide = (object[])ReadView("mag_o");

            // One flag from "mag_o" controls both of these columns.
            HideColumn("id_mg_magazyny", Coalesce(TMIHide[0], false));
            HideColumn("id_mg_slin", Coalesce(TMIHide[0], false));

            // This overwrites TMIHide, so the "mag_o" flag must be used before this read.
            TMIHide = (object[])ReadView("rodz_o");

            HideColumn("rodzaj", Coalesce(TMIHide[0], false));
        }
    }
}
