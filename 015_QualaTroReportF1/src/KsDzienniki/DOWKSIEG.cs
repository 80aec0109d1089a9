using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDzienniki
{
    public partial class DOWKSIEG : ReportBase
    {
        /// <summary>
        /// Every field is declared dynamic, so arithmetic and comparison bind at run time on the
        /// value held, and an unassigned field holds null rather
        /// than zero.
        /// </summary>
        dynamic i_m;
        dynamic il_blad;
        dynamic ma_m;
        dynamic ma_p;
        dynamic s_ndowo;
        dynamic s_nr_rap;
        dynamic sum_ma_all;
        dynamic sum_wn_all;
        dynamic wn_m;
        dynamic ndow;
        dynamic druk_sz;
        dynamic b_osoba_dz;
        dynamic c_osoba_dz;
        dynamic sum_pb_wn;
        dynamic sum_pb_ma;
        dynamic sum_pb_wn_all;
        dynamic sum_pb_ma_all;
    }
}
