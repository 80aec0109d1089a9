/*
 * A05 saves the cost-estimate material and processing fields from T and, for one firm, stores a
 * warehouse id chosen by the register read from the PRO01ZAMN1 panel. A06 checks permission for
 * the PRO00 project through a database function. It stops with result false when refused,
 * otherwise sets idprojekt and calls RunAlgor.
 */
namespace QualaTro.Algor.M1.MelvaRia
{
  public partial class PRO01ZAMN2 : AlgorBase
  {
    public void A05()
    {
      SaveField("name_table", "kosztorys", "id_table", kosztorys, "material_1", T[3], "obrobka_1", T[4]);
      if (idfirm == "WELBELOR")
      {
        REJ = (object[])ReadFieldPanel("PRO01ZAMN1", "id_mg_zam_rejestry");
        // One query returns the register code and both candidate warehouse ids, so no second
        // lookup is needed.
        SqlSetCommand(" SELECT rejestr,(SELECT id FROM mg_magazyny WHERE magazyn = '20'),(SELECT id FROM mg_magazyny WHERE magazyn = '01') FROM mg_zam_rejestry WHERE id = :_id ");
        SqlAddParameterT<long>("_id", REJ[0]);
        SqlOpenQuery();
        REJ = (object[])ReadSelect();
        if (REJ[0] == "STA")
        {
          SaveField("id_mg_magazyny", REJ[1]);
        }
        else
        {
          SaveField("id_mg_magazyny", REJ[2]);
        }
      }
    }

    public void A06()
    {
      TP = (object[])ReadFieldPanel("PRO00", "id");
      SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text) ");
      SqlAddParameterT<string>("_id", TP[0]);
      SqlOpenQuery();
      S = (object[])ReadSelect();
      if (!S[0])
      {
        ShowM("Projekt zamknięty", "Komunikat", 0, 2);
        // Setting result false and returning skips setting idprojekt and the RunAlgor call.
        result = false;
        return;
      }
      T = (object[])ReadFieldPanel("PRO01ZAMN1", "id");
      idprojekt = T[0];
      RunAlgor(nameof(PRO01ZAMN2), 40);
    }
  }
}
