namespace  QualaTro.Algor.F1.AvKsiegowosc
{
    public class KK06C : AlgorBase
	{
		/// <summary>
		/// A12 and A13 both refresh counters, so requests and refreshes behave alike.
		/// </summary>
		public void A12()
		{
			// Refresh
			RefreshCounters();
		}

		// REFRESH
		public void A13()
		{
			// Refresh
			RefreshCounters();
		}

	}//class
}//namespace
