/*
 * Opens the folder controller when A00 runs; the class has no other logic or state.
 */
namespace QualaTro.Algor.M1.LantaRex
{
    using QualaTro.Algor;

  public class MR07_FOLDER : AlgorBase
  {
    public void A00()
    {
      GetFolderController().Open();
    }
  }
}
