
/*
 * A07 reloads the data of the combo named PKPS04_id_zallelor_slgrsprz.
 */
namespace QualaTro.Algor.M1.DalmeLor
{
	public class PKPS04_KATSPRZ : AlgorBase
	{
		public void A07()
		{
			ReloadComboData("PKPS04_id_zallelor_slgrsprz");
		}
	}
}
