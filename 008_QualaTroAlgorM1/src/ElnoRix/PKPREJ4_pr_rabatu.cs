/*
 * Fills cena_dzien_rabat with cena_dzien reduced by the percentage in pr_rabatu, or with the plain
 * price when no percentage is given; nothing is saved unless ilosc and cena_dzien are set.
 */
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Algor.M1.ElnoRix
{
  public class PKPREJ4_pr_rabatu : AlgorBase
  {
    public void A03()
    {
      TStan = ReadField(new string[] { "cena_dzien", "pr_rabatu", "cena_dzien_rabat", "ilosc" });

      if (!IsEmpty(TStan[3]))          //ilosc
      {
        if (!IsEmpty(TStan[0]))        //cena_dzien
        {
          if (!IsEmpty(TStan[1]))      //pr_rabatu
          {
            if (TStan[1] != 0)
            {
              // Example: cena_dzien 200 and pr_rabatu 15 give 200 * 85 / 100 = 170.
              sp = 100 - TStan[1];
              sp = TStan[0] * sp/100;
              SaveField("cena_dzien_rabat", sp);
            }
            else
            {
              sp = TStan[0];
              SaveField("cena_dzien_rabat", sp);
            }
          }
          else
          {
            sp = TStan[0];
            SaveField("cena_dzien_rabat", sp);
          }
        }
      }
    }
  }
}
