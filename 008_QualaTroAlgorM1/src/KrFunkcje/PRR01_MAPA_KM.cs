/*
 * Copies a distance into the selected order's shipping kilometres through the database function
 * kraty.kopiujdystans, then refreshes that panel's grid. The master panel decides the order table
 * and where the distance comes from: the PRR01_MAPA tool strip field for PRR01, otherwise the
 * PRR02_MAPA panel field.
 */
using System.Windows.Forms;
using QualaTro;
using Npgsql;
using Timer = System.Windows.Forms.Timer;

namespace QualaTro.Algor.M1.KrFunkcje
{
    public class PRR01_MAPA_KM : AlgorBase
    {
        /// <summary>
        /// Dynamic because it holds either a tool strip control value or the first panel field
        /// value.
        /// </summary>
        private dynamic dis;

        // *******************************************************************************************
        public void A00()                                                               // PRR01_MAPA_KM  #A00  
        // *******************************************************************************************
        {
            p = base.MasterPanelName();
            if (p == "PRR01")
            {
                tabela = "kraty.kro_zlec";
                dis = GetToolStripValue("PRR01", "PRR01_MAPA").tb_dystans;
                T = ReadFieldMaster("id", "il_km_wysylka");

            }
            else
            {
                tabela = "kraty.kr_zlec";
                T1 = ReadFieldPanel("PRR02_MAPA", "distance_v");
                dis = T1[0];
                T = ReadFieldMaster("id", "il_km_wysylka");

            }
            // Copies only when the order id is set and il_km_wysylka is still empty, so an
            // existing value is never overwritten.
            if (!IsEmpty(T[0]) && IsEmpty(T[1]))
            { 
                base.SqlSetCommand(" SELECT kraty.kopiujdystans(:_id::bigint, :_dis::bigint ,:_tabela::text) ", 0);
                SqlAddParameter("_id", T[0]);
                // Bound as decimal, then cast to bigint inside the SQL.
                SqlAddParameterT<decimal>("_dis", dis);
                SqlAddParameter("_tabela", tabela);
    
                base.SqlOpenDml();
                // Refreshes the grid of the same panel the table came from.
                if (p == "PRR01")
                { 
                    base.GridRefresh("PRR01");
                }
                else
                { 
                   base.GridRefresh("PRR02");
                }



            }
            else
            {
               // Shown when there is no id or the kilometres are already filled.
               base.ShowM("Przepisanie niemożliwe.", "Kraty", 0, 2);
            }
            
             
            


        }
    }
}
