/*
 * Packs items through the database: it reads ids from several grid panels, takes quantity and
 * number values from the PACZKI3 toolbar, and passes them to kraty.paczki_exe_repack in
 * 'pack_paczka' mode. Afterwards it shows any returned message, clears the toolbar inputs and
 * refreshes the grids.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.F1.KratyFunkcje
{
	public class BPACZKI3PACK : QualaTro.Algor.AlgorBase
	{
		public BPACZKI3PACK()
		{
		}
		public void A00()
		{
			base.T = (object[])base.ReadFieldPanel(new string[]
			{
				"PRR04",
				"id_kr_zlec",
				"id"
			});
			// If PRR04 gives no first value, the ids are read from PACZKI2POZ instead, so _id_zlec
			// can come from either panel.
			if (IsEmpty(base.T[0]))
			{
				base.T = (object[])base.ReadFieldPanel(new string[]
				{
					"PACZKI2POZ",
					"id_kr_zlec",
					"id"
				});
			}
			base.T1 = (object[])base.ReadFieldPanel(new string[]
			{
				"PACZKI3POZ",
				"id"
			});
			base.T2 = (object[])base.ReadFieldPanel(new string[]
			{
				"PACZKI3",
				"id",
				"id_kr_paczki"
			});
			// The first PACZKI3 value goes in as the text parameter _idy, and the second as the
			// bigint _id_paczki2.
			base.st = ToString(base.T2[0]);
			base.numerp = base.GetToolStripValue("PACZKI3", "PACZKI3_numerp");
			base.il = base.GetToolStripValue("PACZKI3", "PACZKI3_ilosc1");
			base._ilosc = base.il;
			base.SqlSetCommand(" SELECT kraty.paczki_exe_repack('pack_paczka'::text,:_id_zlec::bigint,:_id_paczki::bigint,:_idy::text,:_ilosc::text,:_numerp::text,:_id_paczki2::bigint)", 0);
			SqlAddParameterT<long>("_id_zlec", base.T[0]);
			SqlAddParameterT<long>("_id_paczki", base.T1[0]);
			SqlAddParameterT<long>("_id_paczki2", base.T2[1]);
			SqlAddParameterT<string>("_idy", base.st);
			SqlAddParameterT<string>("_ilosc", base._ilosc);
			SqlAddParameterT<string>("_numerp", base.numerp);
			base.SqlOpenQuery(0, null);
			base.KOM = (object[])base.ReadSelect(0);
			// A message box appears only when the first column of the result is not an empty
			// string.
			if (base.KOM[0] != "")
			{
				ShowM(base.KOM[0], "Komunikat", 0, 2);
			}
			base.SetToolStripValue("PACZKI3_ilosc1", "");
			base.SetToolStripValue("PACZKI3", "PACZKI3_numerp", "");
			// Every panel read above is refreshed, along with PACZKI3SPEC, so each one shows the
			// database state after the call.
			base.GridRefresh("PACZKI3");
			base.GridRefresh("PACZKI3POZ");
			base.GridRefresh("PACZKI3SPEC");
			base.GridRefresh("PRR04");
			base.GridRefresh("PACZKI2POZ");
		}
	}
}
