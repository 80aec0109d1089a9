/*
 * Declares private fields for the SAMKOSZTY report, which derives from ReportBase; every field is
 * typed as object, so each can hold a value of any type, and readers must cast it before use.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.SamochKoszty
{
	public partial class SAMKOSZTY : ReportBase
	{
    /// <summary>
    /// Each field starts as null until assigned, because object is a reference type.
    /// </summary>
    private object il_f;
    private object il_fM;
    private object il_fU;
    private object il_fX;
    private object il_s4;
    private object il_s4M;
    private object il_s4U;
    private object il_s4X;
    private object il_sb;
    private object il_sbM;
    private object il_sbU;
    private object il_sbX;
    private object il_sM;
    private object il_sU;
    private object il_sX;
    /// <summary>
    /// The kw_ fields use the same naming pattern as the il_ fields: a base name, sometimes
    /// followed by an M, U or X suffix.
    /// </summary>
    private object kw_fM;
    private object kw_fU;
    private object kw_fX;
    private object kw_s;
    private object kw_s4;
    private object kw_s4M;
    private object kw_s4U;
    private object kw_s4X;
    private object kw_sb;
    private object kw_sbM;
    private object kw_sbU;
    private object kw_sbX;
    private object kw_sM;
    private object kw_sU;
    private object kw_sX;
    /// <summary>
    /// These fields are also object-typed and start as null.
    /// </summary>
    private object nap1;
    private object nap2;
    private object opis_sp;
  }
}
