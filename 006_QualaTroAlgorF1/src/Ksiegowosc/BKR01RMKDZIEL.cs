/*
 * Splits the selected booking entry by calling the database function rmk_dekret_podziel, only when
 * rows exist, the row is not locked by another user and the prompt returns 6; afterwards it
 * refreshes grids.
 */
using System.Dynamic;
using QualaTro.Algor;
using QualaTro.Algor.F1;
namespace QualaTro.Algor.F1.Ksiegowosc
{
public class BKR01RMKDZIEL : AlgorBase
{
  public void A00()
  {
il = RecCount();

if ((il>0))
{
panel = PanelName();

user = IsRowLocked();

if (!IsEmpty(user))
{
ShowM("Rekord zablokowany przez innego użytkownika!", "Komunikat", 0, 2);
}
else
{
T = ReadField("id_ks_velsavik");
            y = ShowM("Czy podzielić dekret zgodnie z zapisami ratalnymi  ?", "Komunikat", 4, 1);
if ((y==6))
{
SqlSetCommand(" SELECT modulf1.rmk_dekret_podziel( :_id_ks_velsavik :: bigint) ", 0);

SqlAddParameter("_id_ks_velsavik", T[0]);

SqlOpenQuery();
KOM = ReadSelect();

// An empty first result value means success; any returned text is shown to the user instead of
// refreshing.
if (IsEmpty(KOM[0]))
{
GridRefresh("KR01DEK");

GridRefresh("KR01", T[0]);
}
else
{
ShowM(KOM[0], "Księgowość", 0, 2);

}

}

}

}

}
  }
}
