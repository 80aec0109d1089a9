/*
 * Adds one dynamically typed field to a partial AlgorBase subclass.
 */
using System.Windows.Forms;
using System.Resources;

namespace QualaTro.Algor.M1.CalleMex
{
	public partial class PRR01SPECZC : AlgorBase
	{
		/// <summary>
		/// Member calls through dynamic are bound at runtime, not compile time.
		/// </summary>
		private dynamic OCY;
	}
}
