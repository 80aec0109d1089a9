/*
 * Deletes the sales invoice linked to the current task row after the user confirms. The task row
 * keeps the invoice number, all changes run in one transaction, and the task grid is then
 * refreshed.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.ZallelorFunkcje
{
  public class PKPFAKTURADEL1 : AlgorBase
  {
    public void A00()
    {
      TNa = ReadField2("id", "id_mg_sprzedaz");
      // TNa[0] is the task row id and TNa[1] its linked invoice id. A zero invoice id means
      // nothing is deleted.
      if (TNa[1] != 0)
      {
        k = ShowM("Czy usunąć fakturę sprzedaży?", "Karty drogowe", 4);
        if (k == 6)
        {
          SqlBegin();
          SqlSetCommand("SELECT nr_faktury FROM mg_sprzedaz WHERE id=:ids ");
          SqlAddParameter("ids", TNa[1]);
          SqlOpenQuery();
          // The invoice number is read before the delete so it can be copied onto the task row.
          TNum = ReadSelect(0);
          // Dependent rows are removed before the invoice row itself.
          SqlSetCommand(" DELETE FROM mg_velsavik WHERE id_mg_sprzedaz = :ids ");
          SqlAddParameter("ids", TNa[1]);
          SqlOpenDml();
          SqlSetCommand("UPDATE zallelor_karty_zadania SET id_mg_sprzedaz = NULL, nr_faktury =:num WHERE id = :idn ");
          SqlAddParameter("idn", TNa[0]);
          SqlAddParameter("num", TNum[0]);
          SqlOpenDml();
          SqlSetCommand(" DELETE FROM mg_sprzedaz WHERE id = :ids ");
          SqlAddParameter("ids", TNa[1]);
          SqlOpenDml();
          SqlCommit();
          GridRefresh("PKPREJ2ZAD", TNa[0]);
        }
      }
    }
  }
}
