/*
 * Reads the toolbar search text, shows grid rows whose lporz text starts with it, and saves that
 * text with the view.
 */
using System;
using System.Text;
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan {
	public class PRR06KSPECW_find : AlgorBase {

		public void A05() {
			find = GetToolStripValue("PRR06KSPECW", "PRR06KSPECW_find");
			if(find == "+" || find == "*" || find == "(" || find == ")") return;
			if(Length(find) > 0) _where = " lporz::text~E'^" + RegexLiteral(find + "") + "'";
			_select = " * ";
			_from = "kraty.wysylki_w_ocynkowni";
			_order = "rok_kal desc, lporz";
			GridSelect(this, _select, _from, _where,"","","", _order );
			SaveView(this, ":PRR06KSPECWFIND", find);
		}

		private static string RegexLiteral(string text) {
			StringBuilder sb = new StringBuilder();
			foreach(char c in text) {
				if(char.IsLetterOrDigit(c)) { sb.Append(c); continue; }
				// Two backslashes collapse to one inside E'', escaping the character for the
				// regex; e.g. "a.b" becomes a\\.b, matching a literal dot.
				sb.Append("\\\\");
				if(c == '\'') sb.Append("''");
				else if(c == '\\') sb.Append("\\\\");
				else sb.Append(c);
			}
			return sb.ToString();
		}

	}
}
