/*
 * Captures id_mg_jmiar in A01, so A01 must run first; A03 writes that captured value back when the
 * field has since changed and id_mg_slin is positive.
 */
using System.Windows.Forms;
using QualaTro.Algor;
using QualaTro.Algor.M1;
namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO01ZAM2_id_mg_jmiar : AlgorBase 
  {
    public void A01()  { 
      TT1 = ReadField(new string []{"id_mg_jmiar"}); 
    } 
    public void A03()  { 
      TT2 = ReadField(new string []{"id_mg_jmiar"});
      T = ReadField2(new string []{"id_mg_slin"});
      if (!Equals(TT1[0], TT2[0]))
        if (T[0] > 0)
          SaveField("id_mg_jmiar", TT1[0]);
    } 
  }
}
