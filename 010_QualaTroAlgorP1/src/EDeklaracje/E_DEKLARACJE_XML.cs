/*
 * Runs grid actions on e-declaration rows: it writes XML for the selected rows, or previews the
 * saved XML, signed XML or signatures of the current row. A01 writes only rows whose serwer_prod
 * is false or null. A02 to A04 need the matching status flag and otherwise show a warning.
 */
namespace QualaTro.Algor.P1.EDeklaracje
{
	public class E_DEKLARACJE_XML : AlgorBase
	{
		public void A01()
		{
			id_e_deklaracje=ReadField("id");
			st=GridSelRow("E_DEKLARACJE");
			// With no grid selection, falls back to the current record's id, so the loop runs
			// once.
			if (IsEmpty(st)) st=ToString(id_e_deklaracje[0]);
			// Set once any row is written, then picks the success or warning message.
			doit=false;
			c=",";
			TI=SplitToTabl(st,c);
			foreach (var id_e_deklaracje_ in TI)
			{
				id_e_deklaracje[0]=ToInt(id_e_deklaracje_);
				// Yields true when serwer_prod is false or null; true yields false, so that row is
				// skipped.
				SqlSetCommand("select coalesce(serwer_prod,false)=false from e_deklaracje where id=:_id");
				SqlAddParameterT<long>("_id",id_e_deklaracje_);
				SqlOpenQuery();
				TVAL=ReadSelect();
				if (TVAL[0]) 
				{
					DeklaracjeWriteXml(id_e_deklaracje[0]);
					GridRefresh("E_DEKLARACJE",ToInt(id_e_deklaracje_));
					doit=true;
				}
			}
			if (doit) ShowM("XML zapisany","E-Deklaracje"); else ShowM("XML nie zapisany","E-Deklaracje",0,2);
		}

		public void A02()
		{
			id_e_deklaracje=ReadField("id","xml_save");
			// With an empty id neither branch runs and nothing is shown.
			if (!IsEmpty(id_e_deklaracje[0]) && id_e_deklaracje[1]) DeklaracjeShowXml(id_e_deklaracje[0]);
			else if (!IsEmpty(id_e_deklaracje[0]) && !id_e_deklaracje[1]) ShowM("Podgląd dokumentu XML tylko dla pozycji zapisanych do XML","E-Deklaracje",0,2);
		}

		public void A03()
		{
			id_e_deklaracje=ReadField("id","xml_signed");
			if (!IsEmpty(id_e_deklaracje[0]) && id_e_deklaracje[1]) DeklaracjeShowSignedXml(id_e_deklaracje[0]);
			else if (!IsEmpty(id_e_deklaracje[0]) && !id_e_deklaracje[1]) ShowM("Podgląd podpisanego dokumentu XML tylko dla pozycji zapisanych do XML oraz podpisanych","E-Deklaracje",0,2);
		}

		public void A04()
		{
			id_e_deklaracje=ReadField("id","xml_signed");
			if (!IsEmpty(id_e_deklaracje[0]) && id_e_deklaracje[1]) ShowSigns(id_e_deklaracje[0]);
			else if (!IsEmpty(id_e_deklaracje[0]) && !id_e_deklaracje[1]) ShowM("Podgląd podpisów w dokumencie tylko dla pozycji zapisanych do XML oraz podpisanych","E-Deklaracje",0,2);
		}
	}
}
