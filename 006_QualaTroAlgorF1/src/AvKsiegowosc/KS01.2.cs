using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor.StandardExplicit;
using QualaTro.Algor.F1.Core;

namespace QualaTro.Algor.F1.AvKsiegowosc {
	using static AstaCalc;

	public partial class KS01: AlgorBase {

		/// <summary>
		/// Parameterless constructor does nothing beyond the base constructor call.
		/// </summary>
		public KS01() {
		}
	}		
}
