using System.Data.SqlClient;
using System.Xml.Serialization;
using QualaTro.Algor;
// ReSharper disable InconsistentNaming
// ReSharper disable UnusedMember.Global

namespace QualaTro.Algor.B1.AvBudzetowanie
{
    // AvBudzetowanie KARTOTEKA KODOW MAGAZYNOWYCH

    public class DR01DR : AlgorBase
    {
        public void A32() // Przy wybraniu widoku
        {
            // The grid is refreshed before the saved flags are read and applied.
            GridRefresh("DR01DR");
            TMIHide = (object[])ReadView("mag_r");
            // Both warehouse columns follow the single "mag_r" flag; when the saved value is null,
            // Coalesce gives false and HideColumn receives false.
            HideColumn("id_mg_magazyny", Coalesce(TMIHide[0], false));
            HideColumn("id_mg_slin", Coalesce(TMIHide[0], false));
            TMIHide = (object[])ReadView("rodz_r");
            HideColumn("rodzaj", Coalesce(TMIHide[0], false));
        }
    }
}
