/*
 * Declares twenty private object fields on a partial report class derived from ReportBase; each
 * starts as null until something assigns it.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozPln
{
    public partial class RNALKONTO : ReportBase
    {
        object N_og_f;

        object N_og_o;

        object N_og_z;

        object N_ra_f;

        object N_ra_o;

        object N_ra_z;

        object N_sko_f;

        object N_sko_z;

        object N_skw_f;

        object N_skw_z;

        /// <summary>
        /// These Z_ fields repeat the ten N_ suffixes, one for one.
        /// </summary>
        object Z_og_f;

        object Z_og_o;

        object Z_og_z;

        object Z_ra_f;

        object Z_ra_o;

        object Z_ra_z;

        object Z_sko_f;

        object Z_sko_z;

        object Z_skw_f;

        object Z_skw_z;
    }
}
