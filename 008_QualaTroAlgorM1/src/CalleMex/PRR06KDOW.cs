/*
 * Blocks deleting a shipment while sales documents link to it, and A31 reloads the PRR06KDOW grid.
 */
namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR06KDOW : AlgorBase
    {

        /// <summary>
        /// Deletion is blocked when any sales document is linked to this shipment through mg_velsavik.
        /// </summary>
        public void A11()   // delete
        {
            T = ReadFieldMaster("id");
            // The query yields one boolean: true if any mg_sprzedaz row has an mg_velsavik link
            // whose name_table matches kr_wysylki_kontr as a regular expression and whose id_table
            // is the master id.
            s1 = @" SELECT exists (select 1
            		FROM mg_sprzedaz s
            		LEFT JOIN mg_velsavik d ON d.id_mg_sprzedaz=s.id
            		WHERE d.name_table~'kr_wysylki_kontr' AND d.id_table=:_id) ";

            SqlSetCommand(s1);
            SqlAddParameter("_id", T[0]);

            SqlOpenQuery(0);
            EXS = ReadSelect(0);

            if (EXS[0])
            {
              ShowM("Dla danej przysyłki istnieje faktura - Kasowanie dokumentu zabronione", "Kraty", 0, 2);
              result = false;
              return;
            }

        }

        public void A31()   // refresh 
        {
            GridRefresh("PRR06KDOW");
        }

    }
}
