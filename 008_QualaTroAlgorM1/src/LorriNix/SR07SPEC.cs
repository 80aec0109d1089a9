using QualaTro.Algor;
using System.Data.SqlClient;

namespace QualaTro.Algor.M1.LorriNix
{
    public class SR07SPEC : AlgorBase
    {

		public void A04()
		{
			//Przed dodaniem nie można dodawać w statusie zatwierdzony

			TGr5 = (object[])ReadFieldMaster2("status");
			// Only the first element of the master status field is tested; a true value blocks the
			// add by setting result to false.
			if (TGr5[0])
			{
				ShowM("Po zatwierdzeniu nie można dodawać!", "Sprzedaż", 0, 3);
				// Setting result to false cancels the pending add after the message is shown.
				result = false;
			}
			
		}

		public void A06()
		{
			//Przed modyfikacją nie można poprawiać w statusie zatwierdzony
			TGr6 = (object[])ReadFieldMaster2("status");
			if (TGr6[0])
			{
				ShowM("Po zatwierdzeniu nie można poprawiać!", "Sprzedaż", 0, 3);
				result = false;
			}
		}

		public void A10()
		{
			// Counters are refreshed after the change so the SR07 totals match the saved rows.
			RefreshCounters("SR07");
		}

		public void A11()
		{
			//Przed skasowaniem nie można kasować w statusie zatwierdzony
			TGr7 = (object[])ReadFieldMaster2("status");
			// The same approved-status check as for add and modify also guards deletion.
			if (TGr7[0])
			{
				ShowM("Po zatwierdzeniu dnie można kasować!", "Sprzedaż", 0, 3);
				result = false;
			}
		}

		public void A12()
		{
			RefreshCounters("SR07");
		}
    }
}
