/*
 * Reads the firm row from iksys.v_firma into TFirma, then copies both a and b year and month pairs
 * into report fields.
 */
namespace QualaTro.Report.M1.MgStany
{
    using QualaTro.Algor;

    public partial class MGSTANZ : ReportBase
	{
		#region Fields


		#endregion

		public void A89()
		{
			SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ", 0);
			// Slot 0 must get its command before opening and be opened before ReadSelect.
			SqlOpenQuery(0, null);
			TFirma = (object[])ReadSelect(0);

			arok_kal = rokKala; amc_kal = mcKala;
			brok_kal = rokKalb; bmc_kal = mcKalb;

			arok = roka; amc = mca;
			brok = rokb; bmc = mcb;
		}

	}
}
