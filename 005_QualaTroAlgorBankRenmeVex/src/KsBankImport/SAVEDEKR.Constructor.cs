/*
 * Declares SAVEDEKR's parameterless constructor, which adds no setup of its own.
 */
using System.Data.SqlClient;

namespace QualaTro.Algor.BankRenmeVex.KsBankImport
{
	public partial class SAVEDEKR: AlgorBase
	{
		/// <summary>
		/// The empty body still implicitly calls AlgorBase's parameterless constructor.
		/// </summary>
		public SAVEDEKR()
		{

		}
	}
}
