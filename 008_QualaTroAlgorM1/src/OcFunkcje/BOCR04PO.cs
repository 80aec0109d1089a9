/*
 * Looks up the number from ocynk.sl_trawersa linked to the selected record's id_oc_podwieszanie
 * and asks the user to confirm. On confirmation it calls ocynk.oc_trawersa_ponowny_ocynk with both
 * ids and refreshes two grids.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.CSharp;

namespace QualaTro.Algor.M1.OcFunkcje
{
    public class BOCR04PO : AlgorBase
    {
        public void A00()
        {
            T = ReadField(new string[] { "id", "id_oc_podwieszanie" });

            // Nothing happens when the first field, id, is empty.
            if (!IsEmpty(T[0]))
            {
                SqlSetCommand(
                    @" SELECT s.numer FROM ocynk.sl_trawersa s"+
                    @" JOIN ocynk.oc_podwieszanie p ON p.id_sl_trawersa = s.id" +
                    @" WHERE p.id = :_id_oc_podwieszanie ", 0);
                SqlAddParameterT<long>("_id_oc_podwieszanie", T[1]);
                SqlOpenQuery();
                // TR[0] holds the numer column, which is shown in the prompt.
                TR = ReadSelect();
                y = ShowM(
                    "Czy przesłać ponownie trawerse "+ ToString(TR[0])+ " do podwieszania ?",
                    "Ocynkownia", 4, 1);
                // Only answer code 6 continues; any other reply changes no data.
                if (y == 6)
                {
                    SqlSetCommand(" SELECT ocynk.oc_trawersa_ponowny_ocynk( "+
                        ":_id_oc_odwieszanie :: bigint, :_id_oc_podwieszanie :: bigint) ", 0);
                    SqlAddParameterT<long>("_id_oc_odwieszanie", T[0]);
                    SqlAddParameterT<long>("_id_oc_podwieszanie", T[1]);
                    SqlOpenDml();
                    // The grids are refreshed after the DML call so that they show its effect.
                    GridRefresh("OCR04", T[0]);
                    GridRefreshForm("Ocynkownia", "OCR06");
                }
            }
        }


    }
}
