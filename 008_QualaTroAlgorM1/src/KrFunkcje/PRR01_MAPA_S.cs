/*
 * Copies an address for the current master record through the database function kraty.kopiujadres
 * in mode 'S', then refreshes the matching map grid at the id it returns.
 */
namespace QualaTro.Algor.M1.KrFunkcje
{
    // ReSharper disable once UnusedMember.Global
    // ReSharper disable once InconsistentNaming
    public class PRR01_MAPA_S : AlgorBase
    {
        // ReSharper disable once UnusedMember.Global
        public void A00()
        {
            p = MasterPanelName();
            // PRR01 uses kro_zlec; any other master panel falls back to kr_zlec.
            if (p == "PRR01") tabela = "kraty.kro_zlec"; else tabela = "kraty.kr_zlec";
            T = (object[])ReadFieldMaster("id");
            TM = (object[])ReadField("id");
            // Nothing runs when the master has no id.
            if (!IsEmpty(T[0]))
            {
                SqlSetCommand(" SELECT kraty.kopiujadres(:_id::bigint, 'S'::text, :_tabela::text) ");
                SqlAddParameter("_id", T[0]);
                SqlAddParameter("_tabela", tabela);
                SqlOpenQuery();
                ID = (object[])ReadSelect();
                // The panel check mirrors the table choice above.
                if (p == "PRR01") GridRefresh("PRR01_MAPA", ToInt(ID[0])); else GridRefresh("PRR02_MAPA", ToInt(ID[0]));
            }
        }
    }
}
