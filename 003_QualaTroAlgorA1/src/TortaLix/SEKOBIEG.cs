/*
 * Checks a journal's permission entry before an edit from panel SED01 and refreshes that panel's
 * grid afterwards. A06 reads the journal id, fetches one permission row and sets result false to
 * refuse the edit; A10 reads the current id and refreshes SED01.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.A1.TortaLix
{
  public class SEKOBIEG : AlgorBase
  {
    public void A06()
    {
      this.master_name = (object) ((AlgorBase) this).MasterPanelName();
      // Any panel other than SED01 is refused outright.
      if (this.master_name == "SED01")
      {
        this.Gr = (object) (object[]) ((AlgorBase) this).ReadField(new string[1]
        {
          "id_se_dziennik"
        });
        ((AlgorBase) this).SqlSetCommand(" SELECT operacja FROM se_uprawnienia WHERE id_se_dziennik=:_id::int8 AND (osoba=:osoba OR osoba='.') ORDER BY osoba DESC LIMIT 1 ", 0);
        this.SqlAddParameterT<long>("_id", this.Gr[0]);
        ((AlgorBase) this).SqlOpenQuery(0, (string) null);
        this.S = (object) (object[]) ((AlgorBase) this).ReadSelect(0);
        // No matching row means the user has no rights in this journal.
        if (!((AlgorBase) this).IsSelect)
        {
          ((AlgorBase) this).ShowM("Nie posiadasz uprawnień", "Komunikat", 0, 2);
          ((AlgorBase) this).result = false;
        }
        else
        {
          // Only an operacja of P blocks editing; any other value returns with result unchanged.
          if (!(this.S[0] == "P"))
            return;
          ((AlgorBase) this).ShowM("Edycja danej pozycji zablokowana w uprawnieniach tego dziennika", "Komunikat", 0, 2);
          ((AlgorBase) this).result = false;
        }
      }
      else
        ((AlgorBase) this).result = false;
    }

    public void A10()
    {
      this.T = (object) (object[]) ((AlgorBase) this).ReadField(new string[1]
      {
        "id"
      });
      ((AlgorBase) this).GridRefreshMyForm("SED01");
    }
  }
}
