using QualaTro.Algor;

namespace QualaTro.Algor.B1.CvBudzetowanie
{
	// Written from its callers (DR01BS*_mc_kal, DR01PRIROLIO_mc_kal, DR01ZALVITRO_mc_kal): a month
	// change sets the stage (etap) from the calendar month, as DR01BSL.A09 does on save.
	public class DR01BSR_mc_kal: AlgorBase
	{
		public void A03()
		{
			MC = (object[])ReadField2("mc_kal");
			if (!IsEmpty(MC[0]))
			{
				SqlSetCommand("Select modulf1.rmkal_rm_m(:rokKal::int2,:_mc::int2,'F1'::varchar)");
				SqlAddParameterT<short>("_mc", MC[0]);
				SqlOpenQuery();
				TMC = (object[])ReadSelect(0);
				SaveField("etap", TMC[0]);
			}
		}
	}
}
