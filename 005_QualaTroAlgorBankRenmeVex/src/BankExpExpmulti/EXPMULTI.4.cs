#region

using System.Linq.Expressions;
using QualaTro.Algor;
using QualaTro.Algor.Ex;
using QualaTro.Algor.Members;
using Eden.Constants;

#endregion

namespace QualaTro.Algor.BankRenmeVex.BankExpExpmulti
{
	public partial class EXPMULTI : AlgorBase
	{
		/// <summary>
		/// This step only sets x to 1 and does nothing else.
		/// </summary>
		public void A02()
		{
			x = 1;
		}
	}
}
