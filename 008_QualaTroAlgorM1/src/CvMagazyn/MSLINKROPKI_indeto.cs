// ReSharper disable All

namespace QualaTro.Algor.M1.CvMagazyn
{
	/// <summary>
	/// Looks up the master velsavik row's id_mg_aslin, then fills the grid with unflagged mg_slin
	/// rows of that id_mg_aslin, optionally narrowed by the toolstrip pattern and where_oddzial.
	/// </summary>
	public class MSLINKROPKI_indeto : AlgorBase
	{
		public void A05()
		{
			TGrid = (object[]) ReadFieldMaster(new string[] {"id_mg_velsavik"});
			s1 = "\r\n            \t\tSELECT mag.id_mg_aslin\r\n            \t\tFROM mg_velsavik velsavik\r\n            \t\tJOIN mg_magazyny mag ON velsavik.id_mg_magazyny = mag.id AND velsavik.id = :idd\r\n            \t";
			SqlSetCommand(s1);
			SqlAddParameter("idd", TGrid[0]);
			SqlOpenQuery(0);
			TAslin = (object[]) ReadSelect(0);
			ind = GetToolStripValue("MSLINKROPKI", "MSLINKROPKI_indeto");
			// A leading "+" discards the whole filter text.
			if (StartsWith(ind, "+"))
				ind = "";
			wh = " true ";
			ind = ReplaceAsci(ind, 92, 0);
			if (Length(ind) > 0)
				wh = " replace(indek_eto,' ','') ~*'" + Replace(Replace(ind, " ", ""), "'", "''") + "' and statu = false and id_mg_aslin = " + ToString(TAslin[0]);
			else
				wh = " statu = false and id_mg_aslin = " + ToString(TAslin[0]);
			wh += " and  where_oddzial(oddzial::text,oddzial()::text) ";
			pola = " id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy,zastoso,id_mg_podgrupy,indek_eto,kod_gtu";
			// Rows are ordered by indek before positioning on the first.
			GridSelect(pola, "mg_slin", wh, "", "", "", "indek");
			GridFirstRec();
		}
	}
}
