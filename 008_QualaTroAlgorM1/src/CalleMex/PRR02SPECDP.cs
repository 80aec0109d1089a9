/*
 * Refreshes the grid under the name PRR02SPECDP and, for the id_mg_slin field, fills its combo
 * with mg_slin rows joined to warehouses.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR02SPECDP : AlgorBase
    {
        public void A32()
        {
            GridRefresh("PRR02SPECDP");
        }

        #region A38
        public void A38()
        {
            if (KropkiField == "id_mg_slin")
            {
                T = ReadFieldPanel("MSLINKROPKI5A", "id");
                // The OR on <id> keeps the panel's current value selectable even when absent from
                // kr_dane_produkcyjne.
                s1 = "\r\n                        SELECT s.id as v, s.indek as k, m.id as id_mg_magazyny\r\n                        FROM mg_slin s \r\n                        JOIN mg_magazyny m ON s.id_mg_aslin = m.id_mg_aslin\r\n                        WHERE s.id in (select id_mg_slin from kraty.kr_dane_produkcyjne) or s.id = <id>\r\n                    ";
                // Takes the first element read from the panel's id field.
                s1 = Replace(s1, "<id>", ToString(T[0]));
                GridSetComboSelect("id_mg_slin", s1);
            }

        }
        #endregion
    }
}
