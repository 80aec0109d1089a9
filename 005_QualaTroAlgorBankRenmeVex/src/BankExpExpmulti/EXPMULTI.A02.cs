/*
 * Method A02 sets x to 1, replacing any value it held before.
 */
#region

using System.Linq.Expressions;
using QualaTro.Algor;

#endregion

namespace QualaTro.Algor.BankRenmeVex.BankExpExpmulti
{
	public partial class EXPMULTI : AlgorBase
	{
		public void A02()
		{
			x = 1;
		}
	}
}
