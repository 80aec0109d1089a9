/*
 * Stores the master id in T, lets the user pick an xls import version, and runs it unless
 * cancelled or blank.
 */
using System.IO.Compression;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.KrFunkcje
{
	public partial class PRR01SPECIMP : AlgorBase
	{

		public void A00()
		{
			T = ReadFieldMaster("id");			

			sel_com = $@"
            	  	SELECT 1 as v , '1. Import standardowy' as k
            		UNION
            	  	SELECT 2 as v , '2. Import Stalprojekt Północ' as k
            		ORDER BY v
            		";

			wersja = MyInputBox("ComboBox", "Wybierz wersje importowanego pliku xls", "1", sel_com);
			if (wersja == "Cancel")
				return;
			
			if (IsEmpty(wersja))
				return;
			// The choice arrives as text, such as "2", and is converted to an integer before
			// RunAlgor.
			wersja = ToInt(wersja);

			RunAlgor(wersja);
		}
	}
}
