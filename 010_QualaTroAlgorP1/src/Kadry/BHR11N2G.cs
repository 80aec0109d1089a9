
/*
 * Runs kadry.aktualizuj_urlop for the master row's two ids and the year chosen in the HR11N2
 * toolbar, then refreshes that grid.
 */
namespace QualaTro.Algor.P1.Kadry
{
  public class BHR11N2G : AlgorBase
  {
    public void A00()
    {
      T = (object[]) ReadFieldMaster("id_ka_perso", "id");
      rr = GetToolStripValue("HR11N2", "HR11N2_rok_w");
      // A toolbar value of four dots means no year is chosen, so the update is refused.
      if (rr == "....")
      {
        ShowM("Nie można aktualizować kartoteki urlopowej. Najpierw wybierz właściwy rok.", "Komunikat", 0, 2);
      }
      else
      {
        SqlSetCommand(" SELECT kadry.aktualizuj_urlop(:idp::bigint, :idu::bigint, :rr::int2); ");
        SqlAddParameterT<short>("rr", rr);
        SqlAddParameter("idp", T[0]);
        SqlAddParameter("idu", T[1]);
        SqlOpenDml();
        GridRefresh("HR11N2");
        RunAlgor("HR11N2", 3);
        ShowM("Aktualizacja zakończona", "Kadry");
      }
    }
  }
}
