using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Pit8c2009xml {
	public partial class PIT8CXML9 : AlgorBase {

		/// <summary>
		/// The new PIT8CXML9 constructor.
		/// </summary>
		public	PIT8CXML9()
		{
		}

	}


}
