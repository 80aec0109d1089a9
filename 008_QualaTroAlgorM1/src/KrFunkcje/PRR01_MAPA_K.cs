/*
 * Copies an address for the master record's id through the database function kraty.kopiujadres
 * with mode 'K', then refreshes the map grid at the id it returns.
 */
namespace QualaTro.Algor.M1.KrFunkcje
{
    public class PRR01_MAPA_K : QualaTro.Algor.AlgorBase
    {
        public void A00()
        {
            p = MasterPanelName();
            // Panel "PRR01" uses kraty.kro_zlec, and every other panel uses kraty.kr_zlec.
            if (p == "PRR01")
                tabela = "kraty.kro_zlec";
            else
                tabela = "kraty.kr_zlec";
            T = ReadFieldMaster("id");
            // Nothing runs when the master has no id.
            if (!IsEmpty(T[0]))
            {
                SqlSetCommand(" SELECT kraty.kopiujadres(:_id::bigint, 'K'::text, :_tabela::text) ", 0);
                SqlAddParameter("_id", T[0]);
                SqlAddParameter("_tabela", tabela);
                SqlOpenQuery(0);
                ID = ReadSelect(0);
                // Grid choice follows the same panel test as the table.
                if (p == "PRR01")
                    GridRefresh("PRR01_MAPA", ToInt(ID[0]));
                else
                    GridRefresh("PRR02_MAPA", ToInt(ID[0]));
            }
        }
    }
}
