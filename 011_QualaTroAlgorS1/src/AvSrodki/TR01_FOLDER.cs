/*
 * A00 calls Open on the controller returned by the inherited GetFolderController.
 */
using QualaTro.Algor;


namespace QualaTro.Algor.S1.AvSrodki
{
	public class TR01_FOLDER : AlgorBase
	{
		public void A00()
		{
			GetFolderController().Open();
		}
	}
}
