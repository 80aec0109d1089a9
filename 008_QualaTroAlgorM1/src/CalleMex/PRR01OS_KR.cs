/*
 * A19 passes the current row's id and the PRR01 panel's id to kraty.przepisz_os_kontakt, then sets
 * and reloads the id_kontr_os_kontakt combo on PRR01_KONTAKT.
 */
using System;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using T = System.Object;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR01OS_KR : AlgorBase
	{
        public void A19()
        {
            TID = ReadField("id");
            TIM = ReadFieldPanel("PRR01", "id");
            
            SqlSetCommand(@" SELECT kraty.przepisz_os_kontakt(:_id_kon::bigint,:_id_ofer::bigint ) ");
            // The current row's id goes to _id_kon and the PRR01 panel's id to _id_ofer. Swapping
            // them passes the ids to the wrong parameters.
            SqlAddParameterT<long>("_id_kon", TID[0]);
            SqlAddParameterT<long>("_id_ofer", TIM[0]);
            SqlOpenDml();
            // Both combo calls come after SqlOpenDml, so the combo reflects the database after the
            // function has run.
            GridSetComboSelectMyForm("PRR01_KONTAKT", "id_kontr_os_kontakt");
            ReloadComboData("PRR01_KONTAKT_id_kontr_os_kontakt");
        }
    }
}
