/*
 * Reads two comma-separated column lists from the database function zam.columny_grid and passes
 * them to HideColumnPanel for the PRO01ZAMN2 panel.
 */
using System.Windows.Forms;
using QualaTro.Algor;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;


namespace QualaTro.Algor.M1.TorneVex
{
  public class PRO01ZAMN1_id_mg_zam_obce_column : AlgorBase
  {
    public void A03()
    {
      T = ReadField("id_mg_zam_rejestry", "id", "id_mg_zam_obce_column");
      // Elements 1 and 2 of the array from zam.columny_grid become two text columns, and coalesce
      // turns a null element into an empty string.
      SqlSetCommand(" SELECT coalesce((zam.columny_grid(''::text,null::bigint,:_r::bigint,:_w::bigint))[1],''),coalesce((zam.columny_grid(''::text,null::bigint,:_r::bigint,:_w::bigint))[2],'') ");
      SqlAddParameterT<long>("_id", T[1]);
      SqlAddParameterT<long>("_r", T[0]);
      SqlAddParameterT<long>("_w", T[2]);
      SqlOpenQuery();
      TK = ReadSelect();
      c = ",";
      TName1 = SplitToTabl(TK[0], c);
      TName2 = SplitToTabl(TK[1], c);
      // The first list goes with true, the second with false.
      HideColumnPanel("PRO01ZAMN2", true, TName1);
      HideColumnPanel("PRO01ZAMN2", false, TName2);
    }
  }
}
