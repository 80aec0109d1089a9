/*
 * A03 calls ShowImageW with the key "path_folder_projekt" and does nothing else.
 */
using System.Windows.Forms;
using Npgsql;

using QualaTro.Algor;

namespace QualaTro.Algor.M1.MelvaRia
{
	public class PRO11BA : AlgorBase
	{
		public void A03()
		{
			ShowImageW("path_folder_projekt");
		}
	}
}
