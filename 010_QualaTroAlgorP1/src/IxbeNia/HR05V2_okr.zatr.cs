/*
 * Rebuilds Slownik, which the pdz checks read, with ka_harmsla kodskl codes for the year of the
 * tool strip period.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR05V2_okr_zatr : AlgorBase
	{
		/// <summary>
		/// pobranie okr z toola 
		/// </summary>
		public void A07()
		{
			DTVRemove("Slownik");
			com = GetToolStripValue("HR05V2", "HR05V2_okr_zatr");

			// rok is matched as text against the first four characters of okr.
			SqlSetCommand(" SELECT kodskl FROM ka_harmsla WHERE rok::text=substring(:okr for 4)::text ");
			SqlAddParameter("okr", com);
			SqlOpenQuery();
			DTVSqlLoad("Slownik");
		}
	}
}
