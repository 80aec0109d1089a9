/*
 * Shows package shipments whose package list contains '#', optionally narrowed to order numbers
 * matching a toolbar value.
 */
using System;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRP08_find : AlgorBase
    {
        public void A05()
        {
            find = GetToolStripValue("PRP08", "PRP08_find");

            // A lone regex operator makes no usable pattern, so no query runs.
            if (find == "+" || find == "*" || find == "(" || find == ")")
            {
                return;
            }

            wh = " lista_paczek ~ '(\\#)' ";

            // Anchored regex: "12|15" matches orders 12 or 15.
            if(Length(find) > 0 )
            { wh += " and nr_zlec::text~E'^(" + (find + "").Replace("\\", "\\\\").Replace("'", "''") + ")$'"; }
           

            GridSelect("*, id_kontr_perso as f_id_kontr_perso", " kraty.wysylki_paczki_spec ", wh, 
                "", "", "", " rok_kal,rejestr,nr_zlec,nr_podzlec");



        }

    }
}
