/*
 * Validates field pdz31: it reads the field, passes its first value to DTVRead with "Slownik" and
 * 2, and sets result from an integer comparison.
 */
using System.Security.Cryptography;
using QualaTro;
using System.Data.Common;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
  public class HR05V2BZ_pdz31 : AlgorBase
  {
    public void A02()
    {
      this.T = (object) (object[]) this.ReadField2(new string[1] {
        "pdz31"
      });
      this.s = this.DTVRead("Slownik", this.ToString(this.T[0]), 2);
      // Both sides are compared through ToInt, not as raw objects or strings.
      this.result = (bool) (this.ToInt(this.s) == this.ToInt(this.T[0]));
    }
  }
}
