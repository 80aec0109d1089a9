/*
 * Sets shared input defaults on the instance, then passes them to WARS once per report input,
 * along with that input's kind, list query, names, label and colours. The WARS calls read these
 * fields, so the assignments have to come before them. The list queries are SQL text held in
 * instance fields, and ComboRokMc(true) runs last.
 */
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
	public partial class PLAN_PROD : ReportBase
	{
		public void A99()
		{
			// These are defaults shared by the WARS calls below. A call that needs something else
			// passes a literal in that position instead; for example, the plan kind list passes 1
			// for both the drop-down style and the visibility.
			this.choiceList = "";
			this.dropDownStyle = 0;
			this.maskEdit = "";
			this.widocznosc = 3;
			this.varName = "rej";
			this.fieldName = "rej.rejestr";
			this.parName = "naz";
			this.maxLength = 100;
			this.numLength = 10;
			this.dotLength = 0;
			this.foreColor = "0;0;0";
			this.backColor1 = "230;232;222";
			this.backColor2 = "237;235;224";
			this.gradientStyle = 0;
			this.oper = "";
			this.equal = "";
			this.lessThen = "";
			this.greaterThen = "";

			// Lists each contractor shortcut once (PostgreSQL distinct on) for rows with kp = 'K'.
			// The shortcut is used as both v and k, and the names are joined into o. A null nazwa2
			// or nazwa3 adds nothing, so 'A', null, 'C' gives 'A C'.
			this.sel_skrot = "select distinct on (skrot) skrot as v,\r\n            \t\t\t\t\t\tskrot as k,\r\n            \t\t\t\t\t\tcoalesce(nazwa1)||coalesce(' '||nazwa2,'')||coalesce(' '||nazwa3,'') as o\r\n            \t\t\t\t\tfrom kontr_perso k_p inner join kontr k on (k.id = k_p.id_kontr) where k_p.kp = 'K'";
			// This is a fixed three-row list with v from 1 to 3, ordered by v so that Metry comes
			// first.
			this.s_wersja = "\r\n            \t\t\tselect 1 as v,  'Metry' as k\r\n            \t\t\tunion\r\n            \t\t\tselect 2 as v,  'Kilogramy' as k\r\n            \t\t\tunion\r\n            \t\t\tselect 3 as v,  'Wycięcia' as k\r\n            \t\t\torder by v\r\n            \t";
			this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, this.s_wersja, 1, this.maskEdit, "c_wersja", null, null, 1, "Rodzaj planu", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			// The months-ahead input passes "=" and "6" in the operator and equal positions
			// instead of the shared empty defaults.
			this.WARS("Currency", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "ilmc", "", "", 1, "Ilość miesięcy do przodu", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", "6", this.lessThen, this.greaterThen);
			this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nip", "kontr.nip", "nip", this.widocznosc, "NIP", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, this.sel_skrot, this.dropDownStyle, this.maskEdit, "skrot", "kontr.skrot", "skrot", this.widocznosc, "Skrót kontrahenta", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nr_kon", "kontr.nr_kontr", "nr_kon", this.widocznosc, "Numer kontrahenta", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.ComboRokMc(true);
		}
	}
}
