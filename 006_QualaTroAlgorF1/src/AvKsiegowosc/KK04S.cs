namespace  QualaTro.Algor.F1.AvKsiegowosc
{
    public class KK04S : AlgorBase
	{
		public void A09()
		{
			// Marks the record as updated whenever it is saved.
			SaveField("up_date", true);
		}// END A09

	}//class
}//namespace
