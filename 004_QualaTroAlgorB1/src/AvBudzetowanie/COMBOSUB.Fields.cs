/*
 * Declares eleven private fields for the COMBOSUB class, all typed object and null until assigned.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.B1.AvBudzetowanie
{
    public partial class COMBOSUB : AlgorBase 
    {
        /// <summary>
        /// Because these are typed object, readers must cast or type-check before use.
        /// </summary>
        object b_change;
        object old_id;
        object old_id_ks_planproj;
        object old_id_mg_velsavik;
        object old_id_mg_rejestry;
        object old_id_zallelor_karty_drogowe;
        object old_id_sl_bank;
        object old_id_sl_sd;
        object old_ksiegi;
        object old_rok;
        object old_wariant;

    }
}
