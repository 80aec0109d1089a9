using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDzienniki
{
    public partial class DOWKSIEG : ReportBase
    {
        /// <summary>
        /// Every field is declared as object, so each numeric or text value must be cast or
        /// converted before arithmetic or comparison, and an unassigned field holds null rather
        /// than zero.
        /// </summary>
        object i_m;
        object il_blad;
        object ma_m;
        object ma_p;
        object s_ndowo;
        object s_nr_rap;
        object sum_ma;
        object sum_ma_all;
        object sum_wn;
        object sum_wn_all;
        object wn_m;
        object rap_kb;
        object rap_kb_nr;
        object sdow;
        object ndow;
        object rok_kal;
        object mc_kal;
        object druk_sz;
        object b_osoba_dz;
        object c_osoba_dz;
        object pb_wn;
        object pb_ma;
        object sum_pb_wn;
        object sum_pb_ma;
        object sum_pb_wn_all;
        object sum_pb_ma_all;
        object pb_fl;
        object lp_dz_min;
        object lp_dz_max;
        object lp_dz_count;
        object lp_dz_blad;
    }
}
