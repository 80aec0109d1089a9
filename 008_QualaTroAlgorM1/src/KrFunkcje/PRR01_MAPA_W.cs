/*
 * Reads the master record and, if its id, id_kontr_perso and ulica fields are filled, passes the
 * id, 'W' and a panel-dependent table name to kraty.kopiujadres, then refreshes the matching map
 * grid at the returned value; otherwise it shows an error.
 */
using System;

namespace QualaTro.Algor.M1.KrFunkcje
{
    public class PRR01_MAPA_W : AlgorBase
    {
        public void A00()
        {
            // Only panel "PRR01" selects kro_zlec and PRR01_MAPA; any other panel uses kr_zlec and
            // PRR02_MAPA.
            p = MasterPanelName();
            if (p == "PRR01")
            {
                tabela = "kraty.kro_zlec";
            }
            else
            {
                tabela = "kraty.kr_zlec";
            }

            T = (Object[])ReadFieldMaster("id", "zlepr", "id_kontr_perso", "ulica");

            if (IsEmpty(T[0]) || IsEmpty(T[3]) || IsEmpty(T[2]))
            {
                ShowM("Przepisanie niemożliwe, brak danych.", "Kraty",enMessageBoxButton.OK, enMessageBoxImage.Error);
            }
            else
            {
                SqlSetCommand(" SELECT kraty.kopiujadres(:_id::bigint, 'W'::text, :_tabela::text) ");
                SqlAddParameter ("_id", T[0]);
                SqlAddParameter ("_tabela", tabela);
                SqlOpenQuery();
                // ID[0] holds the value returned by the SQL function.
                ID = (Object[])ReadSelect();
                if (p == "PRR01")
                {
                    GridRefresh("PRR01_MAPA", ToInt(ID[0]));
                }
                else
                {
                    GridRefresh("PRR02_MAPA", ToInt(ID[0]));
                }
            }
        }
    }
}
