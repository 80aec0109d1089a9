/*
 * Loads payment terms and runs the line-item passes for an invoice report. A26 queries the
 * invoice's payment terms into the TPLAT view and flags whether there are several. A10 runs A80,
 * A96 and a sort once, or twice when the client kind is "K", then ends with A40.
 */
using QualaTro.Algor;
using QualaTro.Report.M1.MgFakturaStrF;
using System;
using System.Runtime.Remoting.Messaging;

namespace QualaTro.Report.M1.MgFakturaStrF
{
	public partial class GFAKTURA2F : ReportBase
	{

		public void A26()
		{
			kw_z = (Double)(1000);
			kw_w = (Decimal)(0);
			// The x(...) list names and types each column the function returns.
			s_termp = "\r\n              select * from mg.mg_faktura_termp(:FAKT_id::bigint, :kw_z::numeric, :kw_w::numeric )\r\n                        x( id bigint,term_p date, spzap_1 character varying, spzap_2 character varying,\r\n                           symbz character varying, kwota  numeric, bank_opis   text, bank_adres   text, rach_bank   text,\r\n                           symbw character varying, kwotaw numeric, bank_opis_w text, bank_adres_w text, rach_bank_w text\r\n                         )\r\n                      ";
			this.SqlSetCommand(s_termp);
			this.SqlAddParameter("FAKT_id", FAKT_id);
			this.SqlAddParameter("kw_z", kw_z);
			this.SqlAddParameter("kw_w", kw_w);
			this.SqlOpenQuery(26, null);
			this.DTVSqlLoad(26, "TPLAT", 4);
			bTermp = false;
			// A single term leaves bTermp false; two or more set it true before Show receives it
			// as "aa".
			if (DTVCount("TPLAT") > 1)
			{
				bTermp = true;
			}
			this.Show("aa", bTermp);
		}

		public void A27()
		{
			//nothing to do	
		}

		public void A10()
		{
			this.LineMove(1, "p12");
			poza_vat = true;
			znak = 1;
			// poza_vat stays true through every pass and A40, then is cleared.
			if (TKlient["rodzaj"] != "K")
			{
				this.A80();
				this.A96();
				this.SqlSorti("t", TOrder, TKumul, 31);
			}
			else
			{
				// Kind "K" first runs with sign -1 and label "Było", then with sign 1 and "Winno
				// być", with LineMove(1, 3) between the passes.
				znak = -1;
				nap_selekt = "Było";
				var_selekt = false;
				this.A80();
				this.A96();
				this.SqlSorti("t", TOrder, TKumul, 31);
				this.LineMove(1, 3);
				znak = 1;
				nap_selekt = "Winno być";
				var_selekt = true;
				this.A80();
				this.A96();
				this.SqlSorti("t", TOrder, TKumul, 31);
			}
			this.A40();
			poza_vat = false;
		}
	}
}
