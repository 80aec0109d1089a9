/*
 * Asks for a new document symbol, picked from this year's sl_sd entries, and an old symbol typed
 * by the user. It then looks up the new symbol's id, runs dane.dos_zo for the calendar year and
 * month, and exports the dane.dos_zo table to a DBF file. Cancelling or leaving either prompt
 * empty ends without any database work.
 */
namespace QualaTro.Algor.F1.KsDbf
{
	public class DBFDOS : AlgorBase
	{
		public void A00()
		{
			this.rmc = this.Substring(this.ToString(this.rokKal, null), 2, 2) + this.PadLeft<string>(this.ToString(this.mcKal, null), 2, "0");
			string text = "";
			this.sd_new = "";
			this.sel_sd = "select distinct on (sd) sd as v,sd||' '||coalesce(opis,'') as k from sl_sd where rok=" + this.rok.ToString() + " order by v";
			this.sd_new = this.MyInputBox("ComboBox", "Wprowadź nowy symbol dowodu:", "", this.sel_sd);
			bool flag = this.sd_new == "Cancel" || this.IsEmpty(this.sd_new);
			if (!flag)
			{
				text = this.MyInputBox("TextBox", "Wprowadź stary symbol dowodu:", "", "");
				bool flag2 = text == "Cancel" || this.IsEmpty(text);
				if (!flag2)
				{
					// The lookup filters on rok, while the function call uses rokKal and mcKal;
					// the first value read becomes id_sl_sd.
					base.SqlSetCommand(" SELECT id FROM sl_sd WHERE sd =:sdowo AND rok=:_r ", 0);
					this.SqlAddParameterT<string>("sdowo", this.sd_new);
					base.SqlAddParameter<short>("_r", this.rok);
					base.SqlOpenQuery(0, null);
					this.TSdId = (object[])this.ReadSelect(0);
					// The table is emptied before dane.dos_zo runs, so rows from earlier runs are
					// gone before the export.
					base.SqlSetCommand(" DELETE FROM dane.dos_zo", 0);
					base.SqlOpenDml();
					base.SqlSetCommand(" Select dane.dos_zo(:rok::smallint,:mc::smallint,:id_sl_sd::bigint,:sd_old::character)", 0);
					base.SqlAddParameter<short>("rok", this.rokKal);
					base.SqlAddParameter<short>("mc", this.mcKal);
					this.SqlAddParameter("id_sl_sd", this.TSdId[0]);
					base.SqlAddParameter<string>("sd_old", text);
					base.SqlOpenDml();
					// The output path is fixed, so each export targets the same file.
					this.ExportDBF("dane.dos_zo", "C:\\fo0809.dbf");
					base.ShowM("Eksport zakończony", "Eksport", 0);
				}
			}
		}
	}
}
