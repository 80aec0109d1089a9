/*
 * Reads two ids, looks up a stored condition and message by the second, evaluates the condition
 * against the record with the first, and shows the message when it yields false.
 */
using System.Data.OleDb;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.ElnoRix
{
public class PKPREJ2_id_zallelor_sl_dodatki4 : AlgorBase
{
  public void A03()
    #region kod

  {
    T = ReadField2("id", "id_zallelor_sl_dodatki4");
    SqlSetCommand("select coalesce(wh,'true'),wh_opis from zallelor_sl_dodatki where id=:_id");
    SqlAddParameter("_id", T[1]);
    SqlOpenQuery();
    WH = ReadSelect();
    if (IsSelect)
    {
      a = WH[0];
      // A null stored condition arrives here as 'true' through coalesce, so it passes and shows no
      // message.
      s1 = "Select " + a + " from zallelor_karty_drogowe where id=:id_dod";
      SqlSetCommand(s1);
      SqlAddParameter("id_dod", T[0]);
      SqlOpenQuery();
      W = ReadSelect();
      if (IsSelect && !(W[0]))
        ShowM(WH[1], "Komunikat", 0, 3);
    }
  }

  #endregion
}
}
