/*
 * Adds a package for the current master record by passing its id, the selected position id,
 * toolstrip inputs and linked order ids to kraty.paczki_exe, then reporting any returned message
 * and refreshing the package grids.
 */
using System.Windows.Forms;



namespace QualaTro.Algor.F1.KratyFunkcje
{
	public class BPACZKI2A: AlgorBase 
		{
			public void A00()
			{
 			  T = ReadFieldMaster(new[] { "id"});
			  T1 = ReadFieldPanel("PACZKI2POZ", "id");
			  T2 = ReadFieldPanel("PACZKI2", "id");
			  numerp = GetToolStripValue("PACZKI2","PACZKI2_numerp");
			  il = GetToolStripValue("PACZKI2","PACZKI2_ilosc1");
              // An empty quantity field is sent as "0" rather than blank.
              if (!IsEmpty(il))  
                 { _ilosc = il; } 
              else
                 _ilosc = "0";
			  // Joins every paczki2_zlec id linked to this order into one comma-separated string,
			  // passed below as _idy.
			  SqlSetCommand(" SELECT comma_concat(id::text) FROM kraty.paczki2_zlec WHERE id_kr_zlec = :_id_kr_zlec ");
              SqlAddParameterT<long>("_id_kr_zlec", T[0]);
			  SqlOpenQuery();
			  T2 = ReadSelect();
			  st = ToString(T2[0]);
				SqlSetCommand(" SELECT kraty.paczki_exe('add_paczka' :: text, :_id_zlec :: bigint, :_id_paczki :: bigint, :_idy :: text, :_ilosc :: text, :_numerp :: text)");
				SqlAddParameterT<long>("_id_zlec", T[0]);
				SqlAddParameterT<long>("_id_paczki", T1[0]);
				SqlAddParameterT<string>("_idy", st);
				SqlAddParameterT<string>("_ilosc", _ilosc);
				SqlAddParameterT<string>("_numerp", numerp);
			  SqlOpenQuery();
			  KOM = ReadSelect();
			  // A message appears only when a row came back and its first value is non-empty.
			  if (IsSelect)
				         if ((KOM[0]) != "")
                                ShowM(KOM[0], "Komunikat", 0, 2);

              // Inputs are cleared and grids refreshed whatever the database call returned.
              SetToolStripValue("PACZKI2_ilosc1","");
              SetToolStripValue("PACZKI2", "PACZKI2_numerp", "");
              GridRefresh("PACZKI2");
              GridRefresh("PACZKI2POZ");
              GridRefresh("PACZKI2SPEC");
			 }
		};
}
