/*
 * Adds date-from and date-to fields to the DP02TS1 tool strip and keeps exactly one of the BDP02N
 * and BDP02M buttons visible.
 */
using QualaTro.Algor;
using System.Data.SqlClient;

namespace QualaTro.Algor.M1.MelvaRia
{
    public class DP02 : AlgorBase
    {
		public void A00()
		{
			ToolStripDateCreate("DP02TS1", "myData1", "   Data od ");
			ToolStripDateCreate("DP02TS1", "myData2", "   Data do ");
			HideButton("BDP02N", true);
			HideButton("BDP02M", false);
		}

		public void A13()
		{
			tabela = GetToolStripValue("DP02", "DP02_f_tabela");
			// Only the archive positions table shows BDP02N; any other table restores the A00
			// layout.
			if (this.tabela == "na_velsavik_pozycje_arch") 
			{
				HideButton("BDP02N", false);
				HideButton("BDP02M", true);
			}
			else
			{
				HideButton("BDP02N", true);
				HideButton("BDP02M", false);
			}

		}
    }
}
