/*
 * Reads the pl_bpeditb row named by field id_pl_bpeditb and copies its values into the edit row's
 * fields, with the amounts sign-reversed.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.CalbeTo
{
  public class PN05S_id_pl_bpeditb : AlgorBase
  {
    //Aktualizacja danych dla wiersza edycji
    public void A03()
    {
      T=ReadField("id_pl_bpeditb");
      // With an empty id, nothing is queried or saved.
      if(!IsEmpty(T[0]))
      {
        // Each amount is negated, so a w_brutto of 1200 is saved as -1200.
        SqlSetCommand("SELECT id_ka_umowa,(-1)*w_brutto,(-1)*w_netto,(-1)*dodat1,(-1)*dodat2,(-1)*dodat3,(-1)*dodat4,(-1)*dodat5,(-1)*potr1,(-1)*potr2,(-1)*potr3,(-1)*potr4,(-1)*potr5,rodzaj_wypl FROM pl_bpeditb WHERE id=:id_u limit 1");
        SqlAddParameterT<long>("id_u", T[0]);
        SqlOpenQuery(0);
        TUM=ReadSelect(0);
        // TUM indexes follow the SELECT column order, so rodzaj_wypl is the last column, index 13.
        SaveField("id_ka_umowa",TUM[0],"w_brutto",TUM[1],"w_netto",TUM[2],"rodzaj_wypl",TUM[13]);
        SaveField("dodat1",TUM[3],"dodat2",TUM[4],"dodat3",TUM[5],"dodat4",TUM[6],"dodat5",TUM[7]);
        SaveField("potr1",TUM[8],"potr2",TUM[9],"potr3",TUM[10],"potr4",TUM[11],"potr5",TUM[12]);
      }
    }
  }
}
