/*
 * Its single action A00 only runs algorithm PRR02SPECZP through RunAlgor.
 */
namespace QualaTro.Algor.M1.CalleMex
{
	 public class PRR01SPECZP2:AlgorBase
	 {
	 #region action A00
	 public void A00()
	  {
	  RunAlgor("PRR02SPECZP");
	  }
	 #endregion
	}
}
