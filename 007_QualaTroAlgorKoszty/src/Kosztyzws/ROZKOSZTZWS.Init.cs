/*
 * Overrides Init with an empty body, so initializing this report does nothing.
 */
using QualaTro.Algor;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.Koszty.Kosztyzws
{
	public partial class ROZKOSZTZWS : ReportBase
	{
		/// <summary>
		/// The base class's Init is not called from here.
		/// </summary>
		public override void Init()
		{
		}
	}
}
