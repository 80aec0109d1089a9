/*
 * Adds six private object-typed fields to PATHIMP; each holds null until assigned.
 */
namespace QualaTro.Algor.F1.KsDbf
{
  public partial class PATHIMP : AlgorBase
  {
    private object _ndowo;
    private object dltermin;
    private object id_kontr_g;
    private object max_ndowo;
    private object ODZ;
    private object zlepr_g;
  }
}
