/*
 * Validates the fields d_od and d_do: A01 stores d_od in DO, and A02 rejects an end date before
 * the start, or a changed d_od that falls before the P1 module's calendar month.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR11D_d_od : AlgorBase
	{
    public void A01()
    {
      DO = ReadField("d_od");
    }

    public void A02()
    {
      DN = ReadField("d_od", "d_do");

      if (!IsEmpty(DN[1]) && !IsEmpty(DN[0]))
      {
        if (DN[1] < DN[0])
        {
          ShowM("'Data do' nie może być wcześniejsza od 'Data od'", "Komunikat", 0, 3);
          result = false;
        }
      }

      // DO comes from A01, so the month check runs only when d_od differs from that earlier read.
      if (!Equals(DO[0], DN[0]))
      {
        if (!IsEmpty(DN[0]))
        {
          // rok_kal, mc_kal and '-01' are joined into the first day of the module's month, and
          // true comes back when d_od is earlier than it.
          SqlSetCommand(@" SELECT :_d_od :: date < (rok_kal||'-'||mc_kal||'-01')::date from iksys.moduly where modul='P1' ");
          SqlAddParameter("_d_od", DN[0]);
          SqlOpenQuery();
          TId = ReadSelect();
          if (TId != null && TId[0])
          {
            ShowM("'Data do' nie może dotyczyć archiwalnego  mc w module PŁACE", "Komunikat", 0, 3);
            result = false;
          }
        }
      }
    }
  }
}
