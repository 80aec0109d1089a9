/*
 * A00 gets the folder controller from the base class and opens it.
 */
using System.Windows.Forms;
using Npgsql;

using NpgsqlTypes;


using QualaTro.Algor;


namespace QualaTro.Algor.M1.MelvaRia
{
	public class PRO11A_FOLDER : AlgorBase
	{
		public void A00()
		{
			GetFolderController().Open();
		}
	}
}
