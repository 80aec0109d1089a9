/*
 * Fills in the geodesy price when the stored one is zero: it reads five fields, passes the first
 * four with a fixed kind 5 to a database function, and saves the first returned value.
 */
using QualaTro.Algor;


namespace QualaTro.Algor.M1.ElnoRix
{
  /// <summary>Wyliczanie kosztu (wartości) pracy geodezji czynnej w polu
  /// oraz geodezji biernej (WK-99, dz. U. Nr 177 z dnia 25 października 2001)</summary>
  // ---------------------------------------------------------------------
  public class PKPREJ3_cena_geodezja : AlgorBase
  {
    public void A01()
    {
      TStan = ReadField2("id_zallelor_slurz", "id_kontr_perso", "rodzaj_kontr", "rodzaj_dnia", "cena_geodezja");
      // The lookup runs only when the price is zero, so any nonzero stored price is kept.
      if (TStan[4] == 0m)
      {
        Cena = Tabl(0);
        Cena[0] = 0;
        SqlSetCommand("select zallelor_rap_dzienne_cena(:_id_zallelor_slurz,:_id_kontr_perso,:_rodzaj_kontr::character varying,:_rodzaj_dnia::character varying,:_rodzaj::smallint)");
        SqlAddParameter("_id_zallelor_slurz", TStan[0]);
        SqlAddParameter("_id_kontr_perso", TStan[1]);
        SqlAddParameter("_rodzaj_kontr", TStan[2]);
        SqlAddParameter("_rodzaj_dnia", TStan[3]);
        SqlAddParameter("_rodzaj", 5);

        SqlOpenQuery();

        // The query result replaces the zero-filled array built above.
        Cena = ReadSelect();
        sp = Cena[0];
        SaveField("cena_geodezja", sp);
      }
    }

  }
}
