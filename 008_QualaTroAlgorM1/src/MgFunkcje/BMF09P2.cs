/*
 * Writes a user-entered CN goods code to intrastat_poz for the selected grid rows, then refreshes
 * those rows.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using System.Windows.Forms;
using System.Linq.Expressions;

namespace QualaTro.Algor.M1.MgFunkcje
{
  public class BMF09P2 : AlgorBase
  {
    public void A00()
    {
      T = ReadField("id");
      st = GridSelRow();
      // Without a grid selection, uses the current record's id.
      if (IsEmpty(st)) st = ToString(T[0]);
      if (!IsEmpty(st))
      {
        kod = "";
        kod = MyInputBox("TextBox", "Wprowadź kod  towaru CN", kod, "");
        // Cancel or empty input updates nothing.
        if (kod == "Cancel" || IsEmpty(kod))
          return;
        // The ids are spliced in as comma-separated text; only the code is bound as a parameter.
        s1 = "update intrastat_poz set kod_towaru_cn=:kod::text where id in (" + ToString(st) + ")";
        SqlSetCommand(s1);
        SqlAddParameterT<string>("kod", kod);
        SqlOpenQuery();
        KOM = ReadSelect();
        c = ",";
        // Refreshes each updated id in grid MF09P.
        TI = SplitToTabl(st, c);
        foreach (var i in TI)
          GridRefresh("MF09P", ToInt(i));
      }
    }
  }
}
