/*
 * Snapshots the id_sl_vat field in A01, rereads it in A03, and reruns PRO00PT_ilosc when its first
 * element changed.
 */
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.M1.TorneVex
{
  public class PRO00PT_id_sl_vat : AlgorBase
  {
    public void A01()
    {
      TT1 = (object[])ReadField("id_sl_vat");
    }

    public void A03()
    {
      TT2 = (object[])ReadField("id_sl_vat");
      T = (object[])ReadField2("ilosc", "cena", "id_sl_vat", "rabat");
      // A01 must run first so TT1 holds the earlier snapshot; static Equals treats two null
      // elements as equal.
      if(!Equals(TT1[0], TT2[0]))
       RunAlgor("PRO00PT_ilosc",10);
    }
  }
}
