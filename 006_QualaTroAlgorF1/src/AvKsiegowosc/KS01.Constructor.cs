/*
 * Gives the partial class KS01 an empty public parameterless constructor.
 */
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.F1.AvKsiegowosc {

	public partial class KS01: AlgorBase {

		/// <summary>
		/// Only the implicit parameterless AlgorBase constructor runs here.
		/// </summary>
		public KS01() {
		}
	}		
}
