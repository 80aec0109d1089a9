/*
 * Fills cena_konwoj from a database function when it holds zero, passing the other four fields
 * read plus a fixed kind of 4, and saves the first value returned.
 */
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.ElnoRix {
  public class PKPREJ3_cena_konwoj : AlgorBase {
    public void A01() {
      TStan = ReadField2("id_zallelor_slurz", "id_kontr_perso", "rodzaj_kontr", "rodzaj_dnia", "cena_konwoj");
      // A nonzero stored value is left unchanged; only zero starts the lookup.
      if (TStan[4]==0m) {
        Cena = Tabl(0);
        Cena[0] = 0;
        SqlSetCommand("select zallelor_rap_dzienne_cena(:_id_zallelor_slurz,:_id_kontr_perso,:_rodzaj_kontr::character varying,:_rodzaj_dnia::character varying,:_rodzaj::smallint)");
        SqlAddParameter("_id_zallelor_slurz", TStan[0]);
        SqlAddParameter("_id_kontr_perso", TStan[1]);
        SqlAddParameter("_rodzaj_kontr", TStan[2]);
        SqlAddParameter("_rodzaj_dnia", TStan[3]);
        SqlAddParameter("_rodzaj", 4);
        SqlOpenQuery();
        Cena = ReadSelect();
        // Only the first element of the select result is saved.
        sp = Cena[0];
        SaveField("cena_konwoj", sp);
      }
    }
  }
}
