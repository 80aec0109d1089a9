using QualaTro.Algor;

namespace QualaTro.Report.F1.RozWal
{
	public partial class WALRNALKONTO : ReportBase
	{
        /// <summary>
        /// All totals are dynamic, so they start as null and are bound at run time in
        /// arithmetic; code reading them must handle a total never assigned.
        /// </summary>
        dynamic ko_f_w, ko_f_z, ko_z_w, ko_z_z;
        dynamic kw_f_w, kw_f_z, kw_z_w, kw_z_z;
        /// <summary>
        /// Only the og and ra groups carry the extra _fw and _zw fields; the rs and s groups have
        /// four fields each.
        /// </summary>
        dynamic og_f_w, og_f_z, og_z_w, og_z_z, og_fw, og_zw;
        dynamic ra_f_w, ra_f_z, ra_z_w, ra_z_z, ra_fw, ra_zw;
        dynamic rsko_f_w, rsko_f_z, rsko_z_w, rsko_z_z;
        dynamic rskw_f_w, rskw_f_z, rskw_z_w, rskw_z_z;
        dynamic rsog_f_w, rsog_f_z, rsog_z_w, rsog_z_z;
        dynamic rsra_f_w, rsra_f_z, rsra_z_w, rsra_z_z;
        dynamic sko_f_w, sko_f_z, sko_z_w, sko_z_z;
        dynamic skw_f_w, skw_f_z, skw_z_w, skw_z_z;
        dynamic sog_f_w, sog_f_z, sog_z_w, sog_z_z;
        dynamic sra_f_w, sra_f_z, sra_z_w, sra_z_z;
		}
}
