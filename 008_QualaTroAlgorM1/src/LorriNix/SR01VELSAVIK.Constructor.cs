/*
 * Supplies an empty parameterless constructor, so only AlgorBase's parameterless constructor runs.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LorriNix
{
  public partial class SR01VELSAVIK : AlgorBase
  {
    public SR01VELSAVIK()
    {
    }
  }
}
