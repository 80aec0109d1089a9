/*
 * Looks up the rodzaj_kontr for the current id_kontr_perso value in zallelor_cennik and saves it
 * to the rodzaj_kontr field when both values are non-empty.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.ElnoRix
{
  public class PKPREJ3_id_kontr_perso : AlgorBase
  {
    public void A03()
    {
      TStan = ReadField("id_kontr_perso");

      if(!IsEmpty(TStan[0]))
      {
        // PostgreSQL's distinct on keeps one row per id, with no order by, so which row is kept is
        // unspecified.
        SqlSetCommand("select distinct on (id_kontr_perso) id_kontr_perso,rodzaj_kontr from zallelor_cennik where id_kontr_perso=:_idkp");
        SqlAddParameter("_idkp", TStan[0]);
        SqlOpenQuery();
        KP = ReadSelect();
        if (IsSelect)
        {
          // KP[1] is rodzaj_kontr; an empty value skips the save, so the field is left unchanged.
          if (!IsEmpty(KP[1]))
          {
            sp = KP[1];
            SaveField("rodzaj_kontr", sp);
          }
        }
      }
    }
  }
}
