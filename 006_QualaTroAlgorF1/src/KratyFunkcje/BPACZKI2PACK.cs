/*
 * Packs goods into a parcel by calling the database function kraty.paczki_exe with the master
 * record id, the selected PACZKI2POZ and PACZKI2 ids, and the tool-strip quantity and number. It
 * then shows any returned message, clears the inputs and refreshes the three parcel grids.
 */
using System.Windows.Forms;
using System.Xml.XPath;
using QualaTro.Algor.F1.KratyFunkcje;
using Npgsql;

namespace QualaTro.Algor.F1.KratyFunkcje
{
public class BPACZKI2PACK : AlgorBase
{
	public void A00()
	{
		T = ReadFieldMaster("id");
		T1 = ReadFieldPanel("PACZKI2POZ","id");
		T2 = ReadFieldPanel("PACZKI2","id");
		// Only the first selected PACZKI2 id is sent, as text.
		st = T2[0];
		numerp = GetToolStripValue("PACZKI2","PACZKI2_numerp");
		il = GetToolStripValue("PACZKI2","PACZKI2_ilosc1");
		_ilosc = il;
		SqlSetCommand(@"
 SELECT kraty.paczki_exe('pack_paczka'::text,:_id_zlec::bigint,:_id_paczki::bigint,:_idy::text,:_ilosc::text,:_numerp::text)");
		SqlAddParameterT<long>("_id_zlec",T[0]);
		SqlAddParameterT<long>("_id_paczki",T1[0]);
		SqlAddParameterT<string>("_idy",st);
		SqlAddParameterT<string>("_ilosc",_ilosc);
		SqlAddParameterT<string>("_numerp",numerp);
		SqlOpenQuery();
		KOM = ReadSelect();
		// The message is shown only when the first returned value is not empty.
		if (KOM[0] != "") ShowM(KOM[0], "Komunikat",0,2);
		SetToolStripValue("PACZKI2_ilosc1","");
		SetToolStripValue("PACZKI2","PACZKI2_numerp","");
		GridRefresh("PACZKI2");
		GridRefresh("PACZKI2POZ");
		GridRefresh("PACZKI2SPEC");
	}

}//End Of Class

}//End Of Namespace
