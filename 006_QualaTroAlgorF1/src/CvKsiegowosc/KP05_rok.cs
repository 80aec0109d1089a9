/*
 * Two AlgorBase subclasses; each A07 passes fixed literals to one inherited method.
 */
namespace QualaTro.Algor.F1.CvKsiegowosc
{
	public class KP05_rok : AlgorBase
	{
		public void A07()
		{
			ReloadComboData("KP05_ksiegi");
		}
	}


	public class KP08X_prrmm : AlgorBase
	{
		public void A07()
		{
			RunAlgor("KP08X", 21);
		}
	}
}
