/*
 * Declares an empty parameterless constructor for this AlgorBase-derived partial class, adding no
 * setup of its own.
 */
using System.Dynamic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Algor.M1.DalmeLor
{
	public partial class PKPREJ4POZA: AlgorBase
	{
		public PKPREJ4POZA()
		{
		}
	}

}
