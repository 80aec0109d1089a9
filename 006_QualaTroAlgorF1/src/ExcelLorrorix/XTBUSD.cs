/*
 * Declares a partial class deriving from AlgorBase, whose part here holds only an empty
 * parameterless constructor.
 */
using QualaTro.Algor;
using System.Windows.Forms;
using System.Net.Mail;
using System.Reflection;
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;
using System.Dynamic;

namespace QualaTro.Algor.F1.ExcelLorrorix
{
    public partial class XTBUSD:AlgorBase
    {
		public XTBUSD()
		{
		}
    }
}
