
/*
 * When the master id field is non-empty, selects sam_koszty rows for it and year rokKal.
 */
namespace QualaTro.Algor.M1.DalmeLor
{
	public class PKPREJ6W : AlgorBase
	{
		public void A00()
		{
			T = ReadFieldMaster(new string[]{"id"});
			if (!IsEmpty(T[0]))
			{
				wh = "id_sam_pojazdy="+ToString(T[0])+" and rok="+ToString(rokKal);
				GridSelect("*", "sam_koszty", wh, "", "", "", "data");
			}
		}
	}
}
