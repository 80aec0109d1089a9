/*
 * Sends a project the user picks and the selected rows to a database function, then shows any
 * message it returns and refreshes the grid.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;


namespace QualaTro.Algor.M1.Produkcja  {
	public class BPRO10Z : AlgorBase  {
		public void A00()  {
			T = ReadField("id");
			if (IsEmpty(T[0]) ) return;
			st = this.GridSelRow();
			// With no grid selection, the current record's id is used instead.
			if (IsEmpty(st)  ) st = ToString(T[0]);
			// Offers only register K projects that have a number and a status other than 100, with
			// null counted as 0.
			sel = "select  p.id  as v,rok_kal||'/'||r.rejestr||'/'||lpad(nr_projekt::text,4,'0')||'.'||nr_projekt2 as k from produkcja.projekt p left join produkcja.projekt_rejestr r on r.id=p.id_projekt_rejestr where rejestr='K' and nr_projekt is not null  and coalesce(p.status,0)<>100 order by k  desc";
			id = "";
			id =  MyInputBox("ComboBox", "Wybierz nowy projekt", id, sel);
			// Stops on Cancel or when nothing is chosen.
			if (id == "Cancel" || IsEmpty(id)) return;
			this.SqlSetCommand(" SELECT produkcja.karty_pracy_przepisz_projekt(:id_projekt ::text, :st::text)");
			this.SqlAddParameterT<string>("id_projekt", id);
			this.SqlAddParameterT<string>("st", st);
			this.SqlOpenQuery();
			KOM = ReadSelect();
			if (KOM[0] != "") ShowM(KOM[0], "Komunikat", 0, 2);
			this.GridRefresh("PRO01DR");
		}
}

}
