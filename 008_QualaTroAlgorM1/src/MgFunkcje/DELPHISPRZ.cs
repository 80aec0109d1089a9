/*
 * Asks for a calendar year, then rewrites the nazwa of each mg_velsavik_pozycje row under an 'U'
 * header of that year from RTF to trimmed plain text.
 */
using QualaTro.Algor;
using System.Windows.Forms;
using System.Dynamic;
namespace QualaTro.Algor.M1.MgFunkcje
{
	public class DELPHISPRZ : AlgorBase
	{
		public void A00()
		{
			this.r = 0;
			this.m = 0;
			this.r = base.MyInputBox("Currency", "Wprowadź rok kalendarzowy", "", "");
			// Cancel or a blank entry ends the method before any query runs.
			if (this.r == "Cancel" || IsEmpty(this.r))
			{
				return;
			}
			base.ProgressStart();
			this.s1 = "\r\n            \t\tSELECT id, nazwa\r\n            \t\tFROM mg_velsavik_pozycje\r\n            \t\tWHERE id_mg_velsavik IN (SELECT id\r\n            \t\t\t\t\t\t    FROM mg_velsavik\r\n            \t\t\t\t\t\t    WHERE opera = 'U' AND rok_kal = :r )\r\n            \t\t";
			SqlSetCommand(this.s1);
			SqlAddParameterT<short>("r", this.r);
			base.SqlOpenQuery(1, null);
			dynamic d;
			// Each row gives the id in d[0] and the RTF nazwa in d[1].
			while (base.SqlReadRTF(1, out d))
			{
				this.nazwa = "";
				// The substring from 2 for length-2 drops the first and last characters, so the
				// text "[abc]" is stored as "abc".
				base.SqlSetCommand(" UPDATE mg_velsavik_pozycje SET nazwa=substring(:naz from 2 for (length(:naz)-2)) WHERE id=:idd ", 0);
				SqlAddParameterT<long>("idd", d[0]);
				base.OnlyString(true);
				this.nazwa = Rtf2Txt(d[1]);
				SqlAddParameterT<string>("naz", this.nazwa);
				base.OnlyString(false);
				base.SqlOpenDml();
			}
			base.OnlyString(false);
			base.ProgressStop();
			base.ShowM("Poprawa zakończona", "Administracja", 0, 0);
		}

	}
}
