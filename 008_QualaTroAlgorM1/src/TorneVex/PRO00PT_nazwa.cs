/*
 * Fills empty unit and VAT fields with defaults looked up by SQL once the name differs between A01
 * and A03. A01 must run first, since A03 compares against the name A01 stored in TT1.
 */
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex
{
	public class PRO00PT_nazwa : AlgorBase
	{
		public void A01()
		{
			TT1 = ReadField(new string[]{"nazwa"});
		}
		public void A03()
		{
			TT2 = ReadField(new string[]{"nazwa"});
			if(!Equals(TT1[0],TT2[0])){
				TT1 = ReadField(new string[]{"id_mg_jmiar", "id_sl_vat"});
				SqlSetCommand(
					" SELECT" +
					" (select id from mg_jmiar where jmiar~'szt' limit 1)," +
					"(select id from sl_vat where st_vat='23')" +
					" ");
				SqlOpenQuery();
				TNaz = ReadSelect();
				if(IsEmpty(TT1[0]))
					SaveField("id_mg_jmiar",TNaz[0]);
				// blok dotyczący waluty
				T = (object[])ReadFieldMaster(new string[]{"id"}); // projekt_oferty
				SqlSetCommand(
					" SELECT id_ks_waluta,(select id from sl_vat where st_vat='0E') FROM produkcja.projekt_oferty WHERE id=:_id");
				SqlAddParameterT<long>("_id", T[0]);
				SqlOpenQuery();
				S = ReadSelect();
				// An empty currency on the master offer selects the rate with st_vat '23'.
				// Otherwise the '0E' one is used.
				sv=IsEmpty(S[0])?(object)TNaz[1]:(object)S[1];
				if(IsEmpty(TT1[1]))
					SaveField("id_sl_vat",sv);
			}
		}
	}
}
