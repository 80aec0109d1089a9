/*
 * Partial AlgorBase subclass whose constructor only calls the base constructor.
 */
using System.Dynamic;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.ExcelLorrorix
{
  public partial class XTBEUR : AlgorBase
  {
    public XTBEUR() : base() { }
  }
}
