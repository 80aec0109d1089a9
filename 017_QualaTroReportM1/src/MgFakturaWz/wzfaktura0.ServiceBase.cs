namespace QualaTro.Report.M1.MgFakturaWz
{
  using System.Linq;

  using QualaTro.Algor;

  public partial class WZFAKTURA0 : QualaTro.Algor.ReportBase
  {
    /// <summary>
    /// Records who printed the release document; call after SR01VELSAVIK points at the printed row.
    /// </summary>
    public void A44()
    {
      // If no v_users row matches current_user, osoba_print becomes NULL rather than failing.
      SqlSetCommand(@" UPDATE mg_velsavik SET osoba_print = (SELECT osoba from iksys.v_users where user_name = (SELECT current_user)) WHERE id = :SR01VELSAVIK.id ", 0);

      SqlOpenDml();
    }
  }
}
